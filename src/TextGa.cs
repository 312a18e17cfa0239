using UnityEngine;

/// <summary>
/// Adds scene "model1" on top of the current scene instead of replacing it.
/// </summary>
public class TextGa : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

		Application.LoadLevelAdditive ("model1");
	
	}
	

}
