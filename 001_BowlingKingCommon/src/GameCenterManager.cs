/// <summary>
/// 게임 센터(Google Play Games) 래퍼. 로그인 서비스가 없으므로 로그인되지 않은 상태로 남고,
/// 점수와 업적은 보고되지 않으며 순위표/업적 화면도 열리지 않는다.
/// </summary>
public class GameCenterManager
{
	static GameCenterManager s_instance;
	public static GameCenterManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new GameCenterManager();
			return s_instance;
		}
	}

	public bool IsLogin { get { return false; } }

	public void Init() { }

	public void OnGpgLogout() { }

	public void OpenLeaderboardUI() { }

	public void OpenAchievementsUI() { }

	public void ReportScore(long score) { }

	public void ReportAchievement_Strike(int strikeCount) { }

	public void ReportAchievement_Spare(int spareCount) { }

	public void ReportAchievement_StrikeCombo(int combo) { }
}
