using UnityEngine;

public class Smoke : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		// Every 3 seconds, first after 3, the smoke flips about y to fake a looping effect.
		InvokeRepeating("Onfinished", 3f, 3f);
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void Onfinished(){
		// eulerAngles.y is in 0..360, so identity gives 0 and the flipped state gives 180.
		if(transform.localRotation.eulerAngles.y >0){
			transform.localRotation = Quaternion.identity;
		}else{
			transform.localRotation = Quaternion.Euler(0, 180, 0);
		}
		Debug.Log("Onfinished");
	}	
}
