/// <summary>
/// Declares seven serializable states, from WaitingForFirstTouch to WaitingForNoFingers.
/// </summary>
[System.Serializable]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers,
}
