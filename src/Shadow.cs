/*
 * Assigns the render texture t to the material every frame.
 */
using UnityEngine;

public class Shadow : MonoBehaviour {

	public RenderTexture t;
	void Start () {
		
	}
	
	void Update () {
		renderer.material.mainTexture = t;
	}
	
	void OnGUI()
	{
	}
}
