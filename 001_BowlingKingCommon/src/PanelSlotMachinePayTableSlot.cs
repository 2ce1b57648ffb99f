/*
 * Fills one pay table row with the three icon sprites for a result id and that result's prize
 * scaled by the maximum bonus.
 */
using UnityEngine;

public class PanelSlotMachinePayTableSlot : MonoBehaviour
{
	public UISprite spriteIcon1;
	public UISprite spriteIcon2;
	public UISprite spriteIcon3;
	public UILabel labelChip;

	public const string iconAnySpriteName = "IconAny";

	public void Play(int id)
	{
		int icon1;
		int icon2;
		int icon3;
		SlotMachineInfoManager.Instance.GetIconInfo(id, out icon1, out icon2, out icon3);

		ChangeSprite(spriteIcon1, icon1);
		ChangeSprite(spriteIcon2, icon2);
		ChangeSprite(spriteIcon3, icon3);

		// Shows the payout at the largest bonus, e.g. a base of 500 with MaxBonus 4 shows 2000.
		int prize = SlotMachineInfoManager.Instance.GetPrize(id) * SlotMachineInfoManager.Instance.MaxBonus;
		labelChip.text = Localization.Get("Number", prize);
	}

	private void ChangeSprite(UISprite sprite, int icon)
	{
		// Icon numbers are 1-based, so 0 or less shows the wildcard sprite, and icon 3 uses
		// spriteName[2].
		int spriteIndex = icon - 1;
		if(spriteIndex < 0)
		{
			sprite.spriteName = iconAnySpriteName;
		}
		else
		{
			sprite.spriteName = SlotMachineInfoManager.spriteName[spriteIndex];
		}

		sprite.MakePixelPerfect();
	}
}
