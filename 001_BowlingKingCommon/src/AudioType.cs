/// <summary>
/// Sound group of a clip played through AudioManager; each group has its own on/off option.
/// </summary>
public enum AudioType
{
	Effect,
	Voice,
}
