/*
 * Opens or closes a multi-part model on a double tap or the A key. iTween moves each part in obj1
 * to moveToVec or back to initVec, with delays that accumulate from part to part. RotateZomm is
 * stopped meanwhile and restarted from the completion callbacks. In mode 3, the last part is
 * rotated instead of moved.
 */
using UnityEngine;
using System.Collections;

public class animationModel : MonoBehaviour {

	private bool bOpen ;
	public int single = 1;
	private RotateZomm rz;
	private bool bAnimation;
		
	/// <summary>
	/// These arrays are indexed alongside obj1, so each one needs at least obj1.Length entries.
	/// </summary>
	public Vector3[] initVec;
	public Vector3[] moveToVec;
	public float[] OpenDelayTimes;
	public float[] CloseDTimes;
	
	public GameObject[] obj1;
	public float moveTime = 0.8f;
	public float moveDelayTime = 0.5f;
	
	private ModelSound m_Sound;
	
	/// <summary>
	/// Index of a part whose open or close callbacks play no sound; a negative value means every
	/// part plays it.
	/// </summary>
	public int indexOff = -1;
	
	void Start () {
		rz = (RotateZomm)(this.GetComponent("RotateZomm"));
		m_Sound = GameObject.Find("SOUND").GetComponent<ModelSound>();
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.A))
			AnimationForModel();
		if (Input.touchCount == 1)
		{
			
			if (Input.GetTouch(0).tapCount == 2) 
			{
				// The bAnimation guard stops repeated calls during the tap from restarting the
				// sequence.
				AnimationForModel();
			}
		}
	}

		
	void moveTo(Vector3 vec , float t, GameObject obj , float delayTime) 
	{
		Hashtable ht = new Hashtable();
		ht.Add("easeType", iTween.EaseType.easeOutBack);
		ht.Add("time",t);
		ht.Add("delay" , delayTime); 
		ht.Add("islocal", true);
		// iTween calls these back by name on this object, passing the moved part.
		ht.Add( "oncomplete" , "AnimationEnd");
		ht.Add( "oncompleteparams" , obj);
		ht.Add( "oncompletetarget" , this.gameObject);
		ht.Add( "onstart" , "AnimationStart");
		ht.Add( "onstartparams" , obj);
		ht.Add( "onstarttarget" , this.gameObject);
		ht.Add( "position",vec);
		
		iTween.MoveTo(obj, ht);
	}
	
	void moveFrom(Vector3 vec , float t, GameObject obj , float delayTime) 
	{
		Hashtable ht = new Hashtable();
		ht.Add("easeType", iTween.EaseType.easeInBack);
		ht.Add("time",t);
		ht.Add("delay" , delayTime); 
		ht.Add("islocal", true);
		ht.Add( "oncomplete" , "AnimationEndClose");
		ht.Add( "oncompleteparams" , obj);
		ht.Add( "oncompletetarget" , this.gameObject);
		ht.Add( "position",vec);
		
		iTween.MoveTo(obj, ht);
	}
	void AnimationStart(GameObject obj)
	{
		if(single == 0)
			m_Sound.PlayOpenSound(true);
		else{
			if(indexOff < 0)
				m_Sound.PlayOpenSound(false);
			else{
				if(obj != obj1[indexOff])
					m_Sound.PlayOpenSound(false);
			}
			
		}
		
		
		Debug.Log("stat");
	}
	
	void AnimationEnd(GameObject obj) 
	{
		if (obj == obj1[obj1.Length - 1])
		{
			bOpen = true;
			rz.startRotation();
			bAnimation = false;
		}
		
	}
	
	void AnimationEndClose(GameObject obj) 
	{
		// Closing runs from the last part to the first, so obj1[0] ends the sequence.
		if (obj == obj1[0])
		{
			bOpen = false;
			rz.startRotation();
			bAnimation = false;
		}
		
	if(indexOff < 0)
				m_Sound.PlayCloseSound(false);
			else{
				if(obj != obj1[indexOff])
					m_Sound.PlayCloseSound(false);
			}
		
		
	}
	
	void RotateToVec(Vector3 vec , GameObject obj , float delayTime) 
	{
		Hashtable ht = new Hashtable();
		ht.Add("easeType", iTween.EaseType.easeOutQuint);
		ht.Add("time", moveTime);
		ht.Add("delay", delayTime); 
		ht.Add("islocal", true);
		ht.Add( "oncomplete" , "RotateEnd");
		ht.Add( "oncompleteparams" , obj);
		ht.Add( "oncompletetarget" , this.gameObject);
		ht.Add("rotation", vec);
		
		iTween.RotateTo(obj, ht);
		
	}
	
	void RotateEnd(GameObject obj)
	{
		// Closing, the turned part ends the animation only when it is also the first part.
		if(bOpen && obj != obj1[0])
			return;
		// When opening in mode 3, this flips bOpen itself, because AnimationEnd's last-part check
		// never matches a rotated part.
		bOpen = !bOpen;
		rz.startRotation();
		bAnimation = false;
	}
	
	void AnimationForModel()
	{	
		if(bAnimation)
			return;
		
		bAnimation = true;
		
		int i = 0;
		
		rz.stopRotation();
		
		float time = 0;
		
		if(bOpen)
		{			
			if(single == 3)
			{
				for ( i = obj1.Length - 1 ; i >= 0 ; i--)
				{
					// With CloseDTimes {0, 0.2, 0.2}, parts 2, 1 and 0 start at 0, 0.2 and 0.4
					// seconds.
					time += CloseDTimes[obj1.Length - 1-i];
					if(i == obj1.Length - 1)
					{
						RotateToVec(new Vector3(270 , 0 , 0), obj1[i] , time);
					}else
					{
						moveFrom(initVec[i] , moveTime , obj1[i] , time);
					}
				}
				
			}else{
				for ( i = obj1.Length - 1 ; i >= 0 ; i--)
				{
					time += CloseDTimes[obj1.Length - 1-i];
					moveFrom(initVec[i] , moveTime , obj1[i] , time);
				}
			}
			
			
		}else{
					
			
			if(single == 3)
			{
				for ( i = 0 ; i < obj1.Length ; i++)
				{
					time += OpenDelayTimes[i];
					if(i == obj1.Length - 1)
					{
						RotateToVec(new Vector3(300 , 0 , 0), obj1[i] , time);
					}else
					{
						moveTo(moveToVec[i] , moveTime , obj1[i] , time);
					}

				}
				
			}else{
				for ( i = 0 ; i < obj1.Length ; i++)
				{
					time += OpenDelayTimes[i];
					moveTo(moveToVec[i] , moveTime , obj1[i] , time);
				}
			}
		}
		
	}
}
