/*
 * Switches among four ball tabs, each with a panel and a toggle. The static _eOpenTapType picks
 * the tab opened on enable and is reset to Standard on disable, so a request applies only to the
 * next opening. When AccountManager reports IsDeliberate, the Special button is hidden and Owned
 * moves into its place.
 */
using UnityEngine;

public class PanelShopChangeBallMain : MonoBehaviourObject
{
	public enum Tap
	{
		Standard,
		Premium,
		Special,
		Owned,
		/// <summary>
		/// Normal is another name for Standard, not a fifth tab.
		/// </summary>
		Normal = Standard
	}

	public PanelPopupChangeBallTapBall		panelStandardTap;
	public PanelPopupChangeBallTapBall		panelPremiumTap;
	public PanelPopupChangeBallTapBall		panelSpecialTap;
	public PanelPopupChangeBallTapBall		panelOwnedTap;
	public UIToggle			btnStandard;
	public UIToggle			btnPremium;
	public UIToggle			btnSpecial;
	public UIToggle			btnOwned;

	public static Tap		_eOpenTapType		= Tap.Standard;		// 외부에서 지정한 Tab

	void Awake()
	{
		UIEventListener.Get(btnStandard.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnPremium.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnSpecial.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnOwned.gameObject).onClick = OnClickFunction;

		if(AccountManager.Instance.IsDeliberate)
		{
			btnSpecial.gameObject.SetActive(false);

			Vector3 pos = btnSpecial.transform.localPosition;

			btnOwned.transform.localPosition = pos;
		}
	}

	void OnEnable()
	{
		SetTap(_eOpenTapType);
	}

	void OnDisable()
	{
		_eOpenTapType	= Tap.Standard;
	}

	public void SetTap(Tap tap)
	{
		// Panel
		panelStandardTap.SetActive(tap == Tap.Standard);
		panelPremiumTap.SetActive(tap == Tap.Premium);
		panelSpecialTap.SetActive(tap == Tap.Special);
		panelOwnedTap.SetActive(tap == Tap.Owned);

		// Toggle
		btnStandard.isChecked = (tap == Tap.Standard);
		btnPremium.isChecked = (tap == Tap.Premium);
		btnSpecial.isChecked = (tap == Tap.Special);
		btnOwned.isChecked = (tap == Tap.Owned);
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnStandard.gameObject)
		{
			SetTap(Tap.Standard);
		}
		else if (go == btnPremium.gameObject)
		{
			SetTap(Tap.Premium);
		}
		else if (go == btnSpecial.gameObject)
		{
			SetTap(Tap.Special);
		}
		else if (go == btnOwned.gameObject)
		{
			SetTap(Tap.Owned);
		}
	}
}
