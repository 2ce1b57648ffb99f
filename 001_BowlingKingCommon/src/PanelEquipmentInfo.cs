/*
 * Shows icon textures for the equipped ball, lane and pin. Play loads all three. After that,
 * Update polls the equipment manager each frame and reloads any icon whose id has changed. Each
 * icon also keeps a flag recording whether its download group was present when it was loaded;
 * while it was not, Update keeps checking and fetches the texture again once the group appears.
 */
using UnityEngine;

public class PanelEquipmentInfo : MonoBehaviourObject
{
	public UITexture 	texBall;
	public UITexture 	texLane;
	public UITexture 	texPin;
	
	public GameObject	btnDetailInfo;
	
	/// <summary>
	/// True once the icon was fetched while its download group ("Ball", "Lane" or "Pin") was
	/// available; false means a later re-fetch is still pending.
	/// </summary>
	bool m_bIsUpdateBallDownload = false;
	bool m_bIsUpdateLaneDownload = false;
	bool m_bIsUpdatePinDownload = false;
	BallInfo m_ballInfo = null;
	LaneInfo m_laneInfo = null;
	PinInfo m_pinInfo = null;
	
	void Awake()
	{
		UIEventListener.Get(btnDetailInfo).onClick = OnClickFunction;
	}

	void Update()
	{
		// Because of the null checks, nothing is tracked until Play has run once.
		if (m_ballInfo != null && m_ballInfo.id != EquipmentManager.Instance.CurrentBallId)
		{
			UpdateBallInfo(EquipmentManager.Instance.CurrentBallInfo);
		}
		if (m_laneInfo != null && m_laneInfo.id != EquipmentManager.Instance.CurrentLaneId)
		{
			UpdateLaneInfo(EquipmentManager.Instance.CurrentLaneInfo);
		}
		if (m_pinInfo != null && m_pinInfo.id != EquipmentManager.Instance.CurrentPinId)
		{
			UpdatePinInfo(EquipmentManager.Instance.CurrentPinInfo);
		}
		
		UpdateDownloadBall();
		UpdateDownloadLane();
		UpdateDownloadPin();
	}
	
	public void Play()
	{
		UpdateBallInfo(EquipmentManager.Instance.CurrentBallInfo);
		UpdateLaneInfo(EquipmentManager.Instance.CurrentLaneInfo);
		UpdatePinInfo(EquipmentManager.Instance.CurrentPinInfo);
	}
	
	void UpdateBallInfo(BallInfo info)
	{
		m_ballInfo = info;
		texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(m_ballInfo.assetId));
		// Records whether the texture came from an available group; if not, UpdateDownloadBall
		// fetches it again once the group is present.
		m_bIsUpdateBallDownload = DownloadAssetManager.Instance.IsAsset("Ball");
	}
	
	void UpdateLaneInfo(LaneInfo info)
	{
		m_laneInfo = info;
		texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_laneInfo.assetId));
		m_bIsUpdateLaneDownload = DownloadAssetManager.Instance.IsAsset("Lane");
	}
	
	void UpdatePinInfo(PinInfo info)
	{
		m_pinInfo = info;
		texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(m_pinInfo.assetId));
		m_bIsUpdatePinDownload = DownloadAssetManager.Instance.IsAsset("Pin");
	}	
	
	void UpdateDownloadBall()
	{
		// Re-fetches at most once per loaded ball: the flag then stays true until UpdateBallInfo
		// sets it again.
		if (!m_bIsUpdateBallDownload && DownloadAssetManager.Instance.IsAsset("Ball") == true && m_ballInfo != null)
		{
			texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(m_ballInfo.assetId));
			m_bIsUpdateBallDownload = true;
		}
	}

	void UpdateDownloadLane()
	{
		// Same one-time re-fetch as the ball icon, for the lane group.
		if (!m_bIsUpdateLaneDownload && DownloadAssetManager.Instance.IsAsset("Lane") == true && m_laneInfo != null)
		{
			texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_laneInfo.assetId));
			m_bIsUpdateLaneDownload = true;
		}
	}
	
	void UpdateDownloadPin()
	{
		if (!m_bIsUpdatePinDownload && DownloadAssetManager.Instance.IsAsset("Pin") == true && m_pinInfo != null)
		{
			texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(m_pinInfo.assetId));
			m_bIsUpdatePinDownload = true;
		}
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == btnDetailInfo)
		{
			// The detail button always opens the shop on the ball tab, whichever icon was looked
			// at.
			ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball, false);
		}
	}
}
