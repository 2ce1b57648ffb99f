/*
 * Declares the inspector references and state for the challenge mode menu. It has no methods, so
 * nothing here reads or writes these fields.
 */
using UnityEngine;
using System;

public class PanelChallengeModeMenu : UIPopupPanel {

	public UIGrid m_Grid;

	public GameObject m_btnPractive;
	public GameObject m_btnSaga;
	public GameObject m_btnLockSaga;
	public GameObject m_PractiveBadge;
	public GameObject m_SagaBadge;
	public GameObject m_LockSagaBadge;
	
	public UISprite m_iconChallenge;
	public UISprite m_iconOfflineChallenge;
	public UILabel m_labelChallengeBadge;
	public UILabel m_labelSagaBadge;
	public UILabel m_labelLockSagaBadge;
	
	public UILabel m_labelChallengeName;
	public UILabel m_labelChallengeTime;
	
	public UILabel m_labelSagaStarInfo;
	public UILabel m_labelSagaLevelInfo;
	public UILabel m_labelSagaLockInfo;
	public UILabel m_labelSagaOfflineInfo;
	public UILabel m_labelWeeklyChallengeInfo;
	
	//서버연결이 끊어졌는지 확인.
	bool m_isOffline;

	/// <summary>
	/// Starts at TimeSpan.MaxValue, so any real remaining time differs from it.
	/// </summary>
	TimeSpan m_lastSeasonEndRemainTime = TimeSpan.MaxValue;
}
