/// <summary>
/// 기기의 다른 앱을 다루는 네이티브 기능. 네이티브 쪽이 없으므로 설치된 앱도 없고 열 수도 없다.
/// </summary>
public static class AppUtility
{
	public static bool IsAppInstalled(string packageName)
	{
		return false;
	}

	/// <summary>
	/// WhatsApp 으로 메시지를 보낸다. 열지 못하면 false.
	/// </summary>
	public static bool WhatsAppOpenURL(string message)
	{
		return false;
	}
}
