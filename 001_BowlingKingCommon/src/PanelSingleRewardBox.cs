/*
 * Draws one reward slot: both SetInfo overloads reduce their reward record to type, amount and ID
 * and hand these to SetReward. SetReward writes the localized count, then picks an atlas sprite
 * for the fixed currency and item types or falls back to a texture. The sprite and texture
 * children are toggled so only one of them shows.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelSingleRewardBox : MonoBehaviour
{
	public UILabel m_LBCount;

	public UISprite m_SPItem;
	public UITexture m_TextItem;

	public void SetInfo (CReward pWeeklyRewardInfo)
	{
		SetReward(pWeeklyRewardInfo.Type, pWeeklyRewardInfo.Value, pWeeklyRewardInfo.Key);
	}

	public void SetInfo(WeeklyRewardInfo pWeeklyRewardInfo)
	{
		SetReward ( pWeeklyRewardInfo.eRewardType, (int)pWeeklyRewardInfo.nRewardValue, (int)pWeeklyRewardInfo.nRewardItemID );
	}

	void SetSprite ( string strSpriteName )
	{
		m_SPItem.gameObject.SetActive ( true );

		if ( null != m_TextItem )
		{
			m_TextItem.gameObject.SetActive ( false );
		}
		
		m_SPItem.spriteName = strSpriteName;
		m_SPItem.MakePixelPerfect();
	}

	/// <summary>
	/// Only ball rewards load a texture, looking up the ball's asset ID and fetching its icon from
	/// the Ball asset bundle.
	/// </summary>
	void SetTexture ( RewardType eType, int nID )
	{
		m_SPItem.gameObject.SetActive ( false );

		if ( null != m_TextItem )
		{
			m_TextItem.gameObject.SetActive ( true );

			if ( eType == RewardType.Ball )
			{
				BallInfo	info = EquipmentInfoManager.Instance.GetBallInfo(nID);

				m_TextItem.mainTexture	= DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
			}

		}
	}

	void SetReward ( RewardType eType, int nValue, int nID )
	{
		m_LBCount.text	= Localization.Get ("PanelSingleRewardBox_Count", nValue);

		if ( eType == RewardType.Chip )
		{
			SetSprite ( "Chip" );
		}
		else if ( eType == RewardType.Ticket )
		{
			SetSprite ( "AchievementTicket" );
		}
		else if ( eType == RewardType.Cash )
		{
			SetSprite ( "CashBig" );	
		}
		else if ( eType == RewardType.Item )
		{
			if ( nID == 4 )
				SetSprite ( "IconSizeUp" );
			else if ( nID == 5 )
				SetSprite ( "IconGutterShield" );
		}
		else if ( eType == RewardType.Diamond )
		{
			SetSprite ( "DiamondIcon" );
		}
		else if ( eType == RewardType.Stamina )
		{
			SetSprite ( "HeartIcon" );
		}
		else
		{
			SetTexture ( eType, nID );
		}
	}
}
