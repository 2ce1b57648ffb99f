/// <summary>
/// 로컬 알림 네이티브 기능. 네이티브 쪽이 없으므로 예약되는 알림은 없다.
/// </summary>
public static class AlarmControl
{
	public static void LocalNotification(int seconds, string title, string message, int id) { }

	public static void CancelLocalNotification() { }
}
