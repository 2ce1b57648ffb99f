using UnityEngine;

/// <summary>
/// Match-up screen of the ready phases: it waits for a rival, shows both players once the rival
/// joins, and goes out when the game starts or the lane is left. The ready phase moves on once
/// this panel is hidden.
/// </summary>
public class PanelVS : UIPopupPanel
{
	public GameObject	goWaittingPlayer;
	public GameObject	goPlayers;

	public UILabel		labelMyName;
	public UITexture	texMyProfile;
	public UILabel		labelRivalName;
	public UITexture	texRivalProfile;

	public AudioClip	m_WaittingPlayerAudioClip;
	public AudioClip	m_AppearAudioClip;

	protected override void OnOut()
	{
		StopWaittingPlayerAudio();
	}

	// 상대를 기다린다.
	public void WaitPlayer()
	{
		goWaittingPlayer.SetActive(true);
		goPlayers.SetActive(false);

		labelMyName.text = UIUtility.SetLabelTextPossible(labelMyName, AccountManager.Instance.Name, AccountManager.Instance.UID);
		texMyProfile.mainTexture = AccountManager.Instance.ProfileTexture;

		AudioManager.Instance.PlayAudioClip(m_WaittingPlayerAudioClip, true, AudioType.Effect);
	}

	// 상대가 입장한다.
	public void JoinPlayer()
	{
		StopWaittingPlayerAudio();

		goWaittingPlayer.SetActive(false);
		goPlayers.SetActive(true);

		foreach (BowlingPlayer player in BowlingPlayerManager.Instance.AllPlayers)
		{
			if (player.IsMine == false)
			{
				labelRivalName.text = UIUtility.SetLabelTextPossible(labelRivalName, player.Name, player.UID);
				texRivalProfile.mainTexture = player.ProfileTexture;
			}
		}

		AudioManager.Instance.PlayAudioClip(m_AppearAudioClip, AudioType.Effect);
	}

	// 입장 완료
	public void JoinPlayerComplete()
	{
		StopWaittingPlayerAudio();
	}

	// 게임 시작: 패널이 나가면 Ready 페이즈가 다음으로 넘어간다.
	public void PlayGame()
	{
		Out();
	}

	public void LeaveGame()
	{
		Out();
	}

	private void StopWaittingPlayerAudio()
	{
		if (AudioManager.Instance.IsPlaying(m_WaittingPlayerAudioClip))
		{
			AudioManager.Instance.StopAudioClip(m_WaittingPlayerAudioClip);
		}
	}
}
