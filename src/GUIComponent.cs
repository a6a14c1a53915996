/// <summary>
/// Declares four serializable values: Health, Bullet, Clip and Init.
/// </summary>
[System.Serializable]
public enum GUIComponent
{
	Health,
	Bullet,
	Clip,
	Init,
}
