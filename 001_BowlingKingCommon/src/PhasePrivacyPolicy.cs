using UnityEngine;

/// <summary>
/// Privacy policy and ad consent, reached from the title when GDPR applies and consent is still
/// pending. The panel's buttons store the choice and go to the main menu; the back button stores
/// the panel's default choice.
/// </summary>
public class PhasePrivacyPolicy : PhaseBase
{
	public PanelPrivacyPolicy panelPrivacyPolicy
	{
		get { return PrefabManager.Instance.panelPrivacyPolicy; }
	}

	private void Update()
	{
		if (UIPopupPanelManager.IsActiveInputDefence == false && InputHelper.IsPressedBackButton && panelPrivacyPolicy.IsFocus)
		{
			panelPrivacyPolicy.OnBackBtn();
		}
	}

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		panelPrivacyPolicy.SwitchPanel(GDPRManager.Instance.PrivacyPolicyPopupVersion);
		UIPopupPanelManager.Play(panelPrivacyPolicy);
	}

	protected override void OnLeave(CommonDefine.Phase phase)
	{
		// 버튼(뒤로 포함)으로 답하면 메인 메뉴로 간다: 이 버전에 답한 것으로 남긴다
		if (phase == CommonDefine.Phase.Mainmenu)
			GDPRManager.Instance.GDPRState = true;
		panelPrivacyPolicy.OutNow();
	}
}
