/*
 * Settings popup that, on its first OnIn, can make room for a targeted-ads row inside the account
 * section. It then moves the option section, and after it the info section, down so they stay
 * below the taller account background.
 */
using UnityEngine;

public class PanelSetting : UIPopupPanel
{
	public GameObject goAccount;
	public GameObject goTargetAdvertisement;
	public GameObject goOption;
	public GameObject goInfo;
	public UISprite spriteAccountBack;
	public UISprite spriteOptionBack;
	/// <summary>
	/// Height of one row, also used as the tolerance for deciding whether a section has to move.
	/// </summary>
	float line_height = 65;

	protected override void OnIn(bool isFirstCall)
	{
		if (true == isFirstCall)
		{
			ShowTargetAdvertisement(GDPRManager.Instance.IsGDPRTargetedAds);
		}
	}

	void ShowTargetAdvertisement(bool is_val)
	{
		// OnIn calls this only on its first call, so the height grows by one row at most once.
		if (true == is_val)
			spriteAccountBack.height += (int)line_height;

		// An inactive row is set to is_val; a row that is already active stays active.
		if (null != goTargetAdvertisement && false == goTargetAdvertisement.activeSelf)
			goTargetAdvertisement.SetActive(is_val);

		if (null != goAccount && null != spriteAccountBack)
		{
			float account_y = goAccount.transform.localPosition.y;

			// With the account at y 0 and a background height of 200, option_y is -265.
			float option_y = goAccount.transform.localPosition.y - spriteAccountBack.height - line_height;
			if (null != goOption)
			{
				// The option section moves only when it lies outside the band from option_y down
				// to option_y minus one row, -265 to -330 in that example.
				if (goOption.transform.localPosition.y > option_y ||
					goOption.transform.localPosition.y < option_y - line_height)
				{
					Vector3 pos = goOption.transform.localPosition;
					pos.y = option_y;
					goOption.transform.localPosition = pos;

					// The info section is checked only when the option section had to move.
					float info_y = goOption.transform.localPosition.y - spriteOptionBack.transform.localPosition.y - spriteOptionBack.height + line_height;
					if (null != goInfo)
					{
						if (goInfo.transform.localPosition.y > info_y ||
							goInfo.transform.localPosition.y < info_y - line_height)
						{
							pos = goInfo.transform.localPosition;
							pos.y = info_y;
							goInfo.transform.localPosition = pos;
						}
					}
				}
			}
		}
	}
}
