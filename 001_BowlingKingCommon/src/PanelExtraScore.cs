/*
 * Extra-round score panel that shows the round count and each player's result. It stays up until
 * Stop has been called and at least two seconds have passed since it opened, then plays out.
 * Stop(true) closes it at once.
 */
using UnityEngine;

public class PanelExtraScore : PanelScore3LineBase 
{
    public UILabel labelRound;
    public PanelExtraScorePlayer panelScorePlayerMy;
    public PanelExtraScorePlayer panelScorePlayerRival;
	
	bool m_isPlay = false;
	float m_playEndTime;
	/// <summary>
	/// Minimum seconds on screen: if the panel opens at time 10 and Stop(false) comes at 10.5, it
	/// closes once the time passes 12.
	/// </summary>
	const float minPlayTime = 2;
	
	public override void Init()
    {

	}

    protected override void OnIn(bool isFirstCall)
    {
		gameObject.SetActive(true);
		
		labelRound.text = Localization.Get("PanelExtraScore_Round", (int)BowlingGameSystem.Instance.ExtraRoundCount);
		
		UpdatePlayerInfo();
		
		m_playEndTime = TimeHelper.time + minPlayTime;
		m_isPlay = true;
    }
	
	protected override void OnUpdate()
	{
		if(TimeHelper.time > m_playEndTime && m_isPlay == false && IsInOrOutAnimationPlaying == false)
		{
			Out();
		}
	}
	
	void UpdatePlayerInfo()
	{
		BowlingPlayer[] bowlingPlayers = BowlingPlayerManager.Instance.AllPlayers;
		
		for (int i=0; i<bowlingPlayers.Length; ++i)
		{
			BowlingPlayer bowlingPlayer = bowlingPlayers[i];
			// Every player not marked as mine goes to the rival slot.
			if(bowlingPlayer.IsMine == true)
			{
				panelScorePlayerMy.Play(bowlingPlayer);
			}
			else
			{
				panelScorePlayerRival.Play(bowlingPlayer);
			}
		}
	}
	
	public override void Stop(bool isNow)
	{
		m_isPlay = false;
		
		if(isNow == true)
		{
			Out();
		}
	}
}
