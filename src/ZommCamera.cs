using UnityEngine;

public class ZommCamera : MonoBehaviour {
	public Camera MainCamera;
	public float ZoomMin;
	public float ZoomMax;
	private float normalDistance;//正常的视角
	private float MouseWheelSencitivity = 10;//鼠标滚轮速度灵敏度

	// Use this for initialization
	void Start () {
	
			// Start overwrites the Inspector values for the range and starting view.
			normalDistance = 60;
			ZoomMin = 20;
			ZoomMax = 100;


	}
	
	// Update is called once per frame

		void Update()
		{

		Zoom();
		
	}


	//放大缩小
	
	void Zoom()
	{
		//window系统鼠标滚轮控制视角缩放
		//Input.GetAxis("Mouse ScrollWheel")大于0滚轮往上一滚
		//Input.GetAxis("Mouse ScrollWheel")小于0滚轮往下一滚
		if (Input.GetAxis("Mouse ScrollWheel") != 0)
		{
			// The step applies only while the value is in range; the clamps below pull any
			// overshoot back, so the limits are never left for more than one frame.
			if (normalDistance >= ZoomMin && normalDistance <= ZoomMax) {//判断视角的值是不是在ZoomMin~ZoomMax，在就进行缩放
				normalDistance -= Input.GetAxis ("Mouse ScrollWheel") * MouseWheelSencitivity;
				}
			//防止缩过了
			if (normalDistance < ZoomMin)
				normalDistance = ZoomMin;
			//防止缩过了
			if (normalDistance > ZoomMax)
				normalDistance = ZoomMax;
						// The clamped value drives the perspective field of view, so smaller
						// values zoom in.
						MainCamera.fieldOfView = normalDistance;




				}
	}


    }
