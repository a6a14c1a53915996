/// <summary>
/// Declares three serializable values: Accelero, Gyro and Classic.
/// </summary>
[System.Serializable]
public enum GyroAccel
{
	Accelero,
	Gyro,
	Classic,
}
