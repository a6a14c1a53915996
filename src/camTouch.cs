/*
 * Pitches cameraPivot each frame by the touch pad's vertical position, scaled by rotationSpeed.
 */
using UnityEngine;


[System.Serializable]
public class camTouch : MonoBehaviour
{
	public Joystick rotateTouchPad;

	public Transform cameraPivot;

	public Vector2 rotationSpeed = new Vector2(50, 25);

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector2 rotatecam = rotateTouchPad.position;
		rotatecam.x *= rotationSpeed.x;
		rotatecam.y *= rotationSpeed.y;
		// Scaling by Time.deltaTime makes the rate per second, e.g. a pad y of 1 pitches 25
		// degrees per second.
		rotatecam *= Time.deltaTime;
		cameraPivot.Rotate(-rotatecam.y, 0, 0);
	}

	public virtual void Main()
	{
	}
}
