/*
 * Fills the stage header popup with the emblem, small bar texture, name and mode icon each time it
 * opens. In Tournament mode the current tournament stage supplies the asset id and code name, and
 * all icons are off. Otherwise the id given to SetStageId is looked up, and only the icon matching
 * its stage type is on.
 */
using UnityEngine;

public class PanelStageTop : UIPopupPanel
{
	public UITexture texEmblem;
	public UITexture texSmallBar;
	public UILabel labelName; 
	public GameObject m_iconTrickShot;
	public GameObject m_iconMatching100;

	public GameObject m_iconQuickFire;
	
	private int m_stageId;

	protected override void OnIn(bool isFirstCall)
	{
		string strAssetID = string.Empty;
		string tournament_code_name = string.Empty;
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament)
		{
			strAssetID = TournamentManager.Instance.CurTournamentStageInfo.strAssetID;
			tournament_code_name = TournamentManager.Instance.CurTournamentStageInfo.strCodeName;
			if (m_iconTrickShot != null)
			{
				m_iconTrickShot.SetActive(false);
			}
			if (m_iconMatching100 != null)
			{
				m_iconMatching100.SetActive(false);
			}
			if(m_iconQuickFire != null)
			{
				m_iconQuickFire.SetActive(false);
			}
		}
		else
		{
			StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(m_stageId);
			if (stageInfo != null)
			{
				strAssetID = stageInfo.assetID;
				tournament_code_name = stageInfo.name;
				if (m_iconMatching100 != null)
				{
					m_iconMatching100.SetActive(stageInfo.stageType == CommonDefine.StageType.Matching100);
				}
				if (m_iconTrickShot != null)
				{
					m_iconTrickShot.SetActive(stageInfo.stageType == CommonDefine.StageType.TrickShot);
				}
				if(m_iconQuickFire != null)
				{
					m_iconQuickFire.SetActive(stageInfo.stageType == CommonDefine.StageType.Quickfire);
				}
			}
			else
			{
				// An id with no stage info falls back to a fixed asset id and name, with no icons.
				strAssetID = "Stage_LosAngeles";
				tournament_code_name = "LosAngeles";
				if (m_iconTrickShot != null)
				{
					m_iconTrickShot.SetActive(false);
				}
				if (m_iconMatching100 != null)
				{
					m_iconMatching100.SetActive(false);
				}
				if(m_iconQuickFire != null)
				{
					m_iconQuickFire.SetActive(false);
				}
			}
		}
		Texture asset = DownloadAssetManager.Instance.GetAsset<Texture>(strAssetID, "emblem");
		texEmblem.mainTexture = asset;
		Texture asset2 = DownloadAssetManager.Instance.GetAsset<Texture>(strAssetID, "smallbar");
		texSmallBar.mainTexture = asset2;

        labelName.text = tournament_code_name;
	}

	/// <summary>
	/// Set this before the panel opens, since OnIn reads the id only then.
	/// </summary>
	public void SetStageId(int stageId)
	{
		m_stageId = stageId;
	}
}
