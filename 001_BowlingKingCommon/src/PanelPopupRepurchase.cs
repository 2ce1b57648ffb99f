/*
 * Repurchase bonus popup: SetInfo picks a reward icon from the bonus type and shows the amount,
 * and a negative bonus type shows 0 with the icon unchanged. OnDisable resets the label to "0" and
 * clears the icon, so the next showing never starts with old values.
 */
using UnityEngine;

using BKNetworkFrameworkCS;

public class PanelPopupRepurchase : UIPopupPanel
{
	public GameObject	btnOK;
	public UILabel		labelNumReward;
	public UISprite		iconReward;
	
	public CRepurchaseBonusInfo info;
	

	void Awake()
	{
		UIEventListener.Get(btnOK).onClick = OnClickFunction;
	}

    protected override void OnUpdate()
    {
        if ( !UIPopupPanelManager.IsActiveInputDefence && InputHelper.IsPressedBackButton  && this.IsFocus)
            OutNow();
    }

	void OnClickFunction(GameObject go)
	{
		if (btnOK == go)
		{
			OutNow();
		}
	}

	/// <summary>
	/// Clears the shown reward so that a later showing without a SetInfo call does not display a
	/// stale amount.
	/// </summary>
	void OnDisable()
	{
		if (labelNumReward != null)
		{
			labelNumReward.text = "0";
		}

		if (iconReward != null)
		{
			iconReward.spriteName = string.Empty;
		}
	}

	public void SetInfo( CRepurchaseBonusInfo info )
	{
		this.info = info;

		//보너스 타입 제외
		if (info.RepurchaseBonusType >= 0)
		{
			if (iconReward != null)
			{
				string spriteName = string.Empty;
				// Only the gold, chip and diamond types map to icons; any other non-negative type
				// sets an empty sprite name.
				switch (info.RepurchaseBonusType)
				{
					case BowlingKingCommon.eRepurchaseBonusType.eRepurchaseBonusType_Gold:
						{
							spriteName = "RewardIconCash";
						}
						break;
					case BowlingKingCommon.eRepurchaseBonusType.eRepurchaseBonusType_Chip:
						{
							spriteName = "RewardIconChip";
						}
						break;
					case BowlingKingCommon.eRepurchaseBonusType.eRepurchaseBonusType_Diamond:
						{
							spriteName = "RewardIconDiamond";
						}
						break;
				}

				iconReward.spriteName = spriteName;
			}

			if( labelNumReward != null)
			{
				labelNumReward.text = Localization.Get("Number", info.i64BonusAmount);
			}
		}
		else
		{
			if (labelNumReward != null)
			{
				labelNumReward.text = "0";
			}
		}
	}
}
