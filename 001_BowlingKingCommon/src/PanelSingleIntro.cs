/*
 * Shows the stage intro popup: activates itself, plays the open sound, fills the stage title and
 * description, then calls Out. In Single mode the title shows the current challenge ID; in
 * OffLineGame it is a fixed offline text. Both modes show the stored weekly score for that
 * challenge as the description, and any other mode leaves the labels as they were.
 */
using UnityEngine;

public class PanelSingleIntro : UIPopupPanel
{
	public AudioClip openAudioClip;

    public UILabel m_LBStage;
    public UILabel m_LBStageDesc;

    public void Play()
    {
        gameObject.SetActive(true);

        AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Effect);

        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
        {
            m_LBStage.text = Localization.Get("PanelSingleIntro_StageNum", (int)GameManager.Instance.CurChallengeID);
            int nScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);
            m_LBStageDesc.text = Localization.Get("PanelSingleIntro_StageDesc", nScore);
        }
        else if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame )
        {
            m_LBStage.text = Localization.Get("PopupFail_LabelPlay Offline");
            int nScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);
            m_LBStageDesc.text = Localization.Get("PanelSingleIntro_StageDesc", nScore);
        }

        Out();
    }
}
