/*
 * Spins a ring of children around the world Y axis from single-finger swipes, coasts after
 * release, then springs to the nearest 13.33° slot. Rigid returns the speed for each frame: it
 * eases speed up while the finger moves and lets it decay after release. A touch that ends instead
 * raycasts and loads a level named after the object it hit. showModels switches each child on or
 * off by its distance from obj_Camera. Setting MoveMenu freezes both.
 */
using UnityEngine;
public class Rotate : MonoBehaviour {
	public float speed = 6.0f;		
	private bool bRotate = true;
	const float lowPassFilterFactor = 0.2f;	
	private float axisX;
	private float axisY;
	private float tempSpeed;
	public GameObject obj_Camera;
	private float Tspeed;	
	public bool MoveMenu;
	private float touchX,touchY;
	
	void Start () {
	}
	
	
	// Update is called once per frame
	void Update () {		
		// Spins around the world Y axis each frame by axisX times the current speed. Touches are
		// read once a frame, here, so a release is neither missed nor handled twice.
		transform.Rotate(new Vector3( 0f, axisX, 0f) * Rigid(),Space.World);
		if(!MoveMenu)
		{
			showModels();
		}
	}
	
	float Rigid()
	{
		if(MoveMenu)return 0;
		if(Input.touchCount==1)
		{
			iTween.Stop();
			bRotate = true;
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				// Swipe direction comes from the reversed, damped mouse-axis change. Speed ramps
				// up by 5×speed per second until it reaches speed, and Tspeed records the peak.
				axisX = -Input.GetAxis("Mouse X") * 0.05f;
				if(tempSpeed<speed)
				{
					tempSpeed += speed * Time.deltaTime * 5;
				}
				else
				{
					tempSpeed = speed;
				}
				Tspeed = tempSpeed;
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Stationary)
			{
				axisX = 0;
				axisY = 0;
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				Ray();
			}
			else{}
			touchX = Input.GetTouch(0).position.x;
			touchY = Input.GetTouch(0).position.y;
		}
		else
		{
			// After release, speed loses its own value times the frame time each frame. Once it
			// drops below a third of the peak, control passes to the snap tween and Rigid returns
			// 0; clearing bRotate stops a second snap.
			if(tempSpeed>0.1f&&bRotate)
			{
				tempSpeed -= tempSpeed * Time.deltaTime;
				if(tempSpeed<Tspeed/3)
				{
					rotateToMenuCenter(Tspeed/2);
					bRotate = false;
					return 0;
				}
			}
			else
			{
				tempSpeed = 0;
			}
		}
		return tempSpeed;
	}
	
		
	void showModels()
	{
	   Vector3 m_center = obj_Camera.transform.position;
	   foreach(Transform child in gameObject.transform)
		{
		  float distance =  Mathf.Sqrt((child.position.x - m_center.x)*(child.position.x - m_center.x)
		                            +(child.position.y - m_center.y)*(child.position.y - m_center.y)
		                            +(child.position.z - m_center.z)*(child.position.z - m_center.z));
			// Children within 0.23 of the camera are shown and the rest hidden, except that
			// children beyond 1.22 are shown again.
			if(distance>0.23f)
			{
				child.gameObject.SetActive(false);	
			}
			else
			{
				child.gameObject.SetActive(true);	
			}
			if(distance>1.22f)
			{
				child.gameObject.SetActive(true);	
			}			
		}
	}
	void rotateToMenuCenter(float time)
	{
		// Rounds the yaw to the nearest 13.33° slot, the ring's spacing in Main. For example, 350°
		// gives slot 26 and 346.58°.
		int angelInt = (int)(transform.localEulerAngles.y +0.5f);
		int ind= (int)(angelInt/13.33f);
		if(angelInt%13.33f>6.665f)
		{
			ind = ind+1;
		}
		float angeltarget = ind*13.33f;
		// Because the tween speed equals the angle gap, a snap takes about one second whatever its
		// size.
		float distance = Mathf.Abs(angeltarget-transform.localEulerAngles.y);
		
		iTween.RotateTo(gameObject,iTween.Hash("easeType",iTween.EaseType.spring,"islocal",true,"speed",distance,"rotation",new Vector3(0,angeltarget,0)));
		tempSpeed = 0;		
	}
	
	void Ray()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 100.0f,1<<0))
		{
			// Only layer 0 within 100 units is hit; the level loaded is "model" plus the hit
			// object's name.
			Application.LoadLevel("model"+hit.collider.gameObject.name);
		}
	}
	void OnGUI()
	{
		GUI.Label(new Rect(5,10,500,100),"posstionx:"+touchX+"    pos y"+touchY+"W"+Screen.width+"H"+Screen.height);
	}
	
}
