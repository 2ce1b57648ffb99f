/// <summary>
/// 뉴스피드 보드 래퍼. 뉴스를 주는 서비스가 없으므로 읽을 뉴스도, 보여 줄 보드도 없다.
/// </summary>
public class GameNewsfeed
{
	static GameNewsfeed s_instance;
	public static GameNewsfeed Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new GameNewsfeed();
			return s_instance;
		}
	}

	public int TotalNews { get { return 0; } }

	public bool IsShowing { get { return false; } }

	public void Init() { }

	public int GetUnreadMessagesCount() { return 0; }

	public void ShowBoard() { }

	public void ShowUrgentBoard() { }

	public void DismissBoard() { }
}
