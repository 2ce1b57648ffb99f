/// <summary>
/// Abstract platform contract: Init, Login and a logged-in flag.
/// </summary>
public abstract class PlatformManager
{
	protected abstract void Init();

	protected abstract void Login();

	protected abstract bool IsLogined
	{
		get;
	}
}
