/*
 * Tilts this object toward the mouse. The cursor's offset from the screen center is scaled to -1
 * to 1 on each axis, eased in over time, and applied as up to range degrees around the starting
 * rotation.
 */
using UnityEngine;

public class TiltWindow : MonoBehaviour
{
	Transform mTrans;
	Quaternion mStart;
	public Vector2 range = new Vector2(5f, 3f);

	Vector2 mRot = Vector2.zero;

	void Start ()
	{
		mTrans = transform;
		mStart = mTrans.localRotation;
	}

	void Update ()
	{
		Vector3 mPos = Input.mousePosition;


		float halfWidth = Screen.width * 0.5f;
		float halfHeight = Screen.height * 0.5f;
		float x = Mathf.Clamp((mPos.x  - halfWidth) / halfWidth, -1f, 1f);		
		float y = Mathf.Clamp((mPos.y  - halfHeight) / halfHeight, -1f, 1f);
		// At 60 fps, deltaTime times 5 moves the tilt about a twelfth of the way to the target
		// each frame.
		mRot = Vector2.Lerp(mRot, new Vector2(x, y), Time.deltaTime * 5f);
		mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * range.y, mRot.x * range.x, 0f);
	}
}
