/*
 * Holds onfinished, a public method that only logs, for use as a callback target.
 */
using UnityEngine;

public class dinished : MonoBehaviour
{

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	public void onfinished(){
		Debug.Log("donghuajieshu");
	}
}
