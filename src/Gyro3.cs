/*
 * Tilts the object using the accelerometer. Each fixed step turns gravity into two tilt angles in
 * degrees. Once armed, it eases the rotation toward the base Euler angles plus the change in tilt.
 */
using UnityEngine;

public class Gyro3 : MonoBehaviour {
	private const float lowPassFilterFactor = 0.2f;
	private float x;
	private float y;
	private float rotatex;
	private float rotatey;
	private float rotatez;
	private float gx;
	private float gy;
	private Vector3 g;
	public float rotateSpeed = 10.0f;
	
	private bool gyroEnabled = true;
	private bool b_gyro_Rotation = true;

	void Awake () {
	}
	
	void Start () {
		rotatex = transform.rotation.eulerAngles.x;
		rotatey = transform.rotation.eulerAngles.y;
		rotatez = transform.rotation.eulerAngles.z;
		b_gyro_Rotation = false;
	}
	
	void FixedUpdate () {
		Vector3 accel = new Vector3(Input.acceleration.x, Input.acceleration.y, -Input.acceleration.z);
		
		// Readings within 5 degrees of g are treated as jitter and ignored.
		if (Vector3.Angle(g, accel) > 5) {
			g = accel;
		}
			
		if(g.x != 0 && g.y != 0 && g.z != 0)
		{
			// For g = (0.5, 0.5, 0.707), whose length is 1, x and y both come out as 30 degrees.
			x = Mathf.Asin(g.y / Mathf.Sqrt(g.x*g.x+g.y*g.y+g.z*g.z)) * 180.0f / Mathf.PI;
			y = Mathf.Asin(g.x / Mathf.Sqrt(g.x*g.x+g.y*g.y+g.z*g.z)) * 180.0f / Mathf.PI;
		}
		else{
			x = 0;
			y = 0;
		}
		
		if(!gyroEnabled)
		{
			// While detached, the baseline follows the tilt, so reattaching starts from zero
			// offset.
			gx = x;
			gy = y;
			return;
		}
		
		if(b_gyro_Rotation)
		{
			Quaternion newRot = Quaternion.Euler(ClampAngle(rotatex + (x-gx)), ClampAngle(rotatey +(y-gy)), rotatez); 
			transform.rotation = Quaternion.Slerp(transform.rotation, newRot, lowPassFilterFactor);
			
		}else{
			// While unarmed, the current rotation becomes the base each step, until the tilt moves
			// more than 10 degrees from gx or gy.
			rotatex = transform.rotation.eulerAngles.x;
			rotatey = transform.rotation.eulerAngles.y;
			rotatez = transform.rotation.eulerAngles.z;
			b_gyro_Rotation = GyroRotation();
		}
	}
	
	void OnGUI()
	{
	}
	
	public void AttachGyro()
	{
		gyroEnabled = true;
	}
	
	public void DetachGyro()
	{
		gyroEnabled = false;
		b_gyro_Rotation = false;
	}
	
	bool GyroRotation()
	{
		if(Mathf.Abs(x - gx) > 10.0f || Mathf.Abs(y - gy) > 10.0f)
		{
			gx = x;
			gy = y;
			return true;
		}
		return false;
		
	}
	
	float ClampAngle(float angle) {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return angle;
    }
}
