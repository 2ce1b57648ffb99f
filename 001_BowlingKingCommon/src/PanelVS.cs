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

	// Waits for the opponent.
	public void WaitPlayer()
	{
		goWaittingPlayer.SetActive(true);
		goPlayers.SetActive(false);

		labelMyName.text = UIUtility.SetLabelTextPossible(labelMyName, AccountManager.Instance.Name, AccountManager.Instance.UID);
		texMyProfile.mainTexture = AccountManager.Instance.ProfileTexture;

		AudioManager.Instance.PlayAudioClip(m_WaittingPlayerAudioClip, true, AudioType.Effect);
	}

	// The opponent comes in.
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

	// Both players are in.
	public void JoinPlayerComplete()
	{
		StopWaittingPlayerAudio();
	}

	// The game starts: once the panel is out, the ready phase goes on.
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
