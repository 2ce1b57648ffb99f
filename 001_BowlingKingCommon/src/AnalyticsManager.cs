/// <summary>
/// 분석 서비스 래퍼. 보낼 서비스가 없으므로 이벤트는 버린다.
/// </summary>
public class AnalyticsManager
{
	static AnalyticsManager s_instance;
	public static AnalyticsManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new AnalyticsManager();
			return s_instance;
		}
	}

	public void ClearAchievement(string achievementId) { }
}
