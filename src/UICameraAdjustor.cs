/*
 * On Awake, compares the screen aspect with a 720x1280 reference; a wider screen gets a smaller
 * orthographic size, which is also stored in Globe.spaceVal, and otherwise spaceVal stays 1.
 */
using UnityEngine;
[RequireComponent(typeof(UICamera))]
public class UICameraAdjustor : MonoBehaviour {

	float device_width = 0;
	float device_height = 0;
	
	float standard_width = 720f;
	float standard_height = 1280f;
	
	void Awake ()
	{
		device_width = Screen.width;
		device_height = Screen.height;
		
		SetCameraSize();
	}

    private void SetCameraSize()
    {
        float camera_size = 0.0f;
        float standard_aspect = standard_width / standard_height;
        float device_aspect = device_width / device_height;

        Globe.spaceVal = 1f;
        if (device_aspect > standard_aspect)
        {
            // A 1536x2048 screen has aspect 0.75, which gives 0.5625 / 0.75 = 0.75.
            camera_size = standard_aspect / device_aspect;
            camera.orthographicSize = camera_size;

            Globe.spaceVal = camera_size;
        } 
    }
}
