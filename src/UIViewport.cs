using UnityEngine;

/// <summary>
/// This script can be attached to a camera in order to control its position so that it's at the center of the region
/// defined by two transforms: top left and bottom-right. As the anchors move, so does the camera, keeping the relative
/// region the same. This is useful for creating sub-windows, like mini-maps or mirrors, for example.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 p0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 p1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Normalized viewport rect. Screen y grows upward, so the bottom-right anchor supplies
			// the y origin. On a 1000x800 screen, p0 (100,600) and p1 (500,200) give (0.1, 0.25,
			// 0.4, 0.5).
			Rect rect = new Rect(p0.x / Screen.width, p1.y / Screen.height,
				(p1.x - p0.x) / Screen.width, (p0.y - p1.y) / Screen.height);

			// A region half the screen high gets half of fullSize.
			float height = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != height) mCam.orthographicSize = height;
		}
	}
}
