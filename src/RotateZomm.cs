/*
 * Turns and scales the object by touch. One finger spins it at a speed that ramps up while
 * dragging and decays after release. Two fingers pinch-scale it in 5 percent steps, and on release
 * the scale snaps back within zommMin and zommMax. The Gyro3 on the same object is detached during
 * touch and reattached once the motion stops.
 */
using UnityEngine;

public class RotateZomm : MonoBehaviour {

	private const float lowPassFilterFactor = 0.2f;
	public float speed = 6.0f;
	private bool bRotation;
	
	public float scaleVal = 1.0f;	//缩放值
	
	public float zommMax = 1.0f;						//缩放值 最大值
	public float zommMin = 1.0f;						//缩放值 最小值
	
	private float axisX;
	private float axisY;
	private float tempSpeed;
	private Gyro3 gyroSelf;
	
	private Vector2 oldPosition1;
	private Vector2 oldPosition2;
	private bool bScale = false ;
	
	void Start () {
		bRotation = true;
		gyroSelf = (Gyro3)(this.gameObject.GetComponent("Gyro3"));
	
	}
	
	void Update () {

		// Touches are read once a frame, here, so a release is neither missed nor handled twice.
		// Keeps spinning along the last drag direction after release; Rigid returns the decaying
		// speed that gives the inertia.
		if(bRotation)
		transform.Rotate(new Vector3(axisY , axisX , 0 ) * Rigid() , Space.World);
	}
	
	void LateUpdate()
	{
		if(bScale)
		transform.localScale = new Vector3( scaleVal , scaleVal  ,scaleVal );
	}
	
	//增加惯性 
	private float Rigid()
	{
		//单点触摸
		if(Input.touchCount == 1)
		{ 
			gyroSelf.DetachGyro();
						
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				// Update applies axisY about world X and axisX about world Y.
				axisX = -Input.GetAxis("Mouse X")*lowPassFilterFactor;
				axisY = Input.GetAxis("Mouse Y")*lowPassFilterFactor;
				
				// The speed ramps at five times speed per second: with speed 6 and 0.02 s frames,
				// each step adds 0.6 until it reaches 6.
				if(tempSpeed<speed)
					tempSpeed += speed * Time.deltaTime*5;
				else
					tempSpeed = speed;
				
			}else if( Input.GetTouch(0).phase == TouchPhase.Stationary )
			{
				axisX = 0;
				axisY = 0;
			}

				
		}else if( Input.touchCount > 1 )
		{
			
			if(Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved )
			{
				Vector2 newPosition1 = Input.GetTouch(0).position;
				Vector2 newPosition2 = Input.GetTouch(1).position;
				
				bScale = true;
				
				// Zero marks that there is no earlier pinch sample, so the first two-finger frame
				// only records positions.
				if(oldPosition1 != Vector2.zero && oldPosition2 != Vector2.zero)
				{
					//放大
					int tis = isEnlarge(oldPosition1, oldPosition2, newPosition1, newPosition2);
					if( tis == 1)
					{
						
						// Enlarging stops at zommMax + 0.3, and shrinking has no bound here; the
						// limits are enforced on release.
						if(scaleVal < zommMax + 0.3f)
						{
							scaleVal += scaleVal * 0.05f;
						}
						
					}else if( tis == 0 )
					{//缩小
						scaleVal -= scaleVal * 0.05f;
					}
				}
				
				
				
				oldPosition1 = newPosition1;
				oldPosition2 = newPosition2;
		
				
			}else if( Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(1).phase == TouchPhase.Stationary)
			{
				
				axisX = 0;
				axisY = 0;

			}
			
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(1).phase == TouchPhase.Ended )
			{
				oldPosition1 = Vector2.zero;
				oldPosition2 = Vector2.zero;
				bScale = false;
				if(scaleVal > zommMax )
				{
				    // The scale is tweened back into range over half a second.
				    iTween.ScaleTo( gameObject , new Vector3( zommMax ,zommMax , zommMax ) , 0.5f);
					scaleVal = zommMax;
				}
				if(scaleVal < zommMin)
				{
			    	iTween.ScaleTo( gameObject , new Vector3( zommMin ,zommMin , zommMin ) , 0.5f);
					scaleVal = zommMin;
				}
				
			}
			
			// Two fingers reset the speed, so a pinch leaves no spin behind.
			tempSpeed = 0 ;
		}
		else
		{
			if (axisX == 0 && axisY == 0)
			{
				gyroSelf.AttachGyro();
				return 0;
			}
			
			// The speed shrinks by its own value times deltaTime each frame; below 0.01 it stops
			// and the gyro takes over.
			if (tempSpeed > 0.01)
				tempSpeed -= tempSpeed * Time.deltaTime;
			else
			{
				tempSpeed = 0 ;
				gyroSelf.AttachGyro();
			}
		}
		
		return tempSpeed;
	}
	
	void OnGUI()
	{
	}
	

	//比较两组手指的移动，看是放大还是缩小

	int isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
	{
		
		float leng1 = Mathf.Sqrt((oP1.x-oP2.x)*(oP1.x-oP2.x) + (oP1.y-oP2.y)*(oP1.y-oP2.y));
		float leng2 = Mathf.Sqrt((nP1.x-nP2.x)*(nP1.x-nP2.x) + (nP1.y-nP2.y)*(nP1.y-nP2.y));
	
		// Distance changes under 10 pixels return -1, so neither scale branch runs.
		if(Mathf.Abs(leng2 - leng1) < 10.0f)
			return -1;
		if(leng1 < leng2)
		{
			return 1;
		}else{
			return 0;
		}
	}
	
	
	public void stopRotation()
	{
		bRotation = false;
		tempSpeed = 0;
		axisX = 0;
		axisY = 0;
		gyroSelf.DetachGyro();
		
	}
	
	public void startRotation()
	{
		bRotation = true;
		gyroSelf.AttachGyro();
	}
	
}
