/*
 * Shows a player's name and extra-round frame, starting with the default profile picture and
 * switching to the player's own texture once it has loaded.
 */
using UnityEngine;

public class PanelExtraScorePlayer : MonoBehaviourObject
{
	public UITexture texProfile;
	public UILabel	labelName;
	
	bool m_isLoadProfile = false;
	BowlingPlayer m_bowlingPlayer = null;
	
	public PanelExtraScoreFrame 	m_pPanelExtraScoreFrame;
	
	void Update()
	{
		UpdateProfile();
	}

	void UpdateProfile()
	{
		if(m_bowlingPlayer == null)
		{
			return;
		}
		
		// Polled each frame until the texture appears. The flag stops repeat assignments, and Play
		// clears it for a new player.
		if(m_isLoadProfile == false && m_bowlingPlayer.ProfileTexture != null)
		{
			texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
			m_isLoadProfile = true;
		}
	}
	
	public void Play(BowlingPlayer bowlingPlayer)
	{
		m_isLoadProfile = false;
		
		texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		
		m_bowlingPlayer = bowlingPlayer;
		
		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);
		
		BowlingScoreBoard board = bowlingPlayer.ScoreBoard;
		// The frame is optional; without it, only the name and picture are set.
		if(null != m_pPanelExtraScoreFrame)
		{
			m_pPanelExtraScoreFrame.Play(board);
		}
		
		SetActive(true);
	}
}
