/// <summary>
/// Declares three serializable axis values: X, Y and Z.
/// </summary>
[System.Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z,
}
