/*
 * Drives one item slot in a scrollable list for a ball, pin, lane or interior. It shows an icon,
 * an optional particle effect, a name and a description, plus select and remove buttons. An
 * UpdateState overload stores the asset ID, tries to load the icon from a downloaded bundle, then
 * calls SetInfo, which sets ID, type, lock state and button states. A coroutine started on enable
 * polls every 0.1 seconds: it reloads the icon once the bundle becomes available and shows the
 * particles only while they lie inside the draggable panel. Button clicks send equip requests
 * built from the stored type and ID.
 */
using System.Collections;
using UnityEngine;

public class PanelBowlingAlleySlot : MonoBehaviourObject
{
    #region Public Value
    /// <summary>
    /// Clipping panel used by the coroutine to test whether the particle root's world position is
    /// visible, so effects scrolled out of view are hidden.
    /// </summary>
    public UIPanel m_draggablePanel;
    public UITexture m_texIcon;
    public GameObject m_ParticleRoot;
    public UILabel m_labelName;
    public UILabel m_labelDescription;
    public GameObject m_btnRemove;
    public GameObject m_btnSelect;
    public GameObject m_inUse;
    #endregion
    #region Private Value
    /// <summary>
    /// Reset on every SetInfo call and set true only for an unowned ball, pin or lane whose shop
    /// buy level exceeds the account level.
    /// </summary>
    private bool m_IsLock = false;
    public bool IsLock
    {
        get
        {
            return m_IsLock;
        }
    }
    /// <summary>
    /// Records whether the item's bundle was available when the icon was last set; while false, the
    /// coroutine keeps retrying SetAsset.
    /// </summary>
    private bool m_IsUpdateDownload = false;
    /// <summary>
    /// True only while SetAsset has instantiated an effect under m_ParticleRoot; gates the
    /// visibility toggling in the coroutine.
    /// </summary>
    private bool m_IsParticleEffect = false;

    private string m_AssetID = string.Empty;
    private CommonDefine.PackageItemType m_ItemType = CommonDefine.PackageItemType.None;

    private int m_CurrentID = 0;
    #endregion
    /// <summary>
    /// Effect instance owned by this slot; SetAsset destroys it before creating the next one.
    /// </summary>
    private GameObject m_Effect = null;

    #region Function
    /// <summary>
    /// Both buttons share one handler, which tells them apart by comparing the sender with each
    /// field.
    /// </summary>
    private void Awake()
    {
        if (m_btnSelect != null)
        {
            UIEventListener.Get(m_btnSelect).onClick = OnClickFunction;
        }
        if (m_btnRemove != null)
        {
            UIEventListener.Get(m_btnRemove).onClick = OnClickFunction;
        }
    }

    void OnEnable()
    {
        // Stopping first means repeated enables never leave two polling loops running on the same
        // slot.
        StopAllCoroutines();
        StartCoroutine(this.UpdateCoroutine());
    }

    IEnumerator UpdateCoroutine()
    {
        yield return new WaitForEndOfFrame();

        while (true)
        {
            // Retry path: the bundle-name check mirrors the matching UpdateState overload, and the
            // flag is set once the bundle reports present, so the icon reloads at most once per
            // UpdateState. Interior items use their own asset ID as the bundle name and a fixed
            // "flagicon" entry.
            if (m_IsUpdateDownload == false)
            {
                switch (m_ItemType)
                {
                    case CommonDefine.PackageItemType.Ball:
                        if (DownloadAssetManager.Instance.IsAsset("Ball") == true)
                        {
                            SetAsset("Ball", AssetBundleDefine.BallIconAssetBundleName(m_AssetID), AssetBundleDefine.BallIconEffectAssetBundleName(m_AssetID));
                            m_IsUpdateDownload = true;
                        }
                        break;

                    case CommonDefine.PackageItemType.Pin:
                        if (DownloadAssetManager.Instance.IsAsset("Pin") == true)
                        {
                            SetAsset("Pin", AssetBundleDefine.PinIconAssetBundleName(m_AssetID), string.Empty);
                            m_IsUpdateDownload = true;
                        }
                        break;

                    case CommonDefine.PackageItemType.Lane:
                        if (DownloadAssetManager.Instance.IsAsset("Lane") == true)
                        {
                            SetAsset("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_AssetID), string.Empty);
                            m_IsUpdateDownload = true;
                        }
                        break;

					case CommonDefine.PackageItemType.Interior:
						if( DownloadAssetManager.Instance.IsAsset(m_AssetID) == true )
						{
							SetAsset(m_AssetID, "flagicon", string.Empty);
							m_IsUpdateDownload = true;
						}
						break;
                }
            }

            // Runs every tick, independent of the download state, so particles appear and
            // disappear as the list is dragged.
            if (m_ParticleRoot != null && m_IsParticleEffect == true)
            {
                m_ParticleRoot.SetActive(m_draggablePanel.IsVisible(m_ParticleRoot.transform.position));
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// A null info hides the whole slot. Otherwise SetAsset runs even when the bundle is not yet
    /// present, and the flag tells the coroutine whether to retry later; only the ball overload
    /// passes an effect name.
    /// </summary>
    public void UpdateState(BallInfo info)
    {
        if (info == null)
        {
            SetActive(false);
            return;
        }

        m_AssetID = info.assetId;
        m_IsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Ball");
        SetAsset("Ball", AssetBundleDefine.BallIconAssetBundleName(m_AssetID), AssetBundleDefine.BallIconEffectAssetBundleName(m_AssetID));
        SetInfo(info.id, info.assetId, CommonDefine.PackageItemType.Ball, info.Name, info.Description);
    }

    public void UpdateState(PinInfo info)
    {
        if (info == null)
        {
            SetActive(false);
            return;
        }

        m_AssetID = info.assetId;
        m_IsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Pin");
        SetAsset("Pin", AssetBundleDefine.PinIconAssetBundleName(m_AssetID), string.Empty);
        // Pins and lanes pass NewDescription and their effect group, which SetInfo expands through
        // EffectInfoManager.
        SetInfo(info.id, info.assetId, CommonDefine.PackageItemType.Pin, info.Name, info.NewDescription, info.effectGroupID);
    }

    public void UpdateState(LaneInfo info)
    {
        if (info == null)
        {
            SetActive(false);
            return;
        }

        m_AssetID = info.assetId;
        m_IsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Lane");
        SetAsset("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_AssetID), string.Empty);
        SetInfo(info.id, info.assetId, CommonDefine.PackageItemType.Lane, info.Name, info.NewDescription, info.effectGroupID);
    }

	public void UpdateState(InteriorInfo info)
	{
		if( info == null )
		{
			SetActive(false);
			return;
		}

		m_AssetID = info.AssetID;
		// The interior bundle is keyed by the item's own asset ID rather than a shared category
		// name.
		m_IsUpdateDownload = DownloadAssetManager.Instance.IsAsset(m_AssetID);
		SetAsset(m_AssetID, "flagicon", string.Empty);
		SetInfo( info.ID, info.AssetID, CommonDefine.PackageItemType.Interior, info.GetName, info.Interior_Desc, info.EffectGroupID );
	}					

    /// <summary>
    /// Stores the ID and type that OnClickFunction and the coroutine rely on; ball descriptions are
    /// shown verbatim, every other type is formatted by MakeString with effectGroupID (0 by
    /// default).
    /// </summary>
    public void SetInfo(int ID, string assetID, CommonDefine.PackageItemType item_type, string name, string desc, int effectGroupID = 0)
    {
        m_CurrentID = ID;
        m_ItemType = item_type;
        m_labelName.text = name;

        if (item_type == CommonDefine.PackageItemType.Ball)
            m_labelDescription.text = desc;
        else
            m_labelDescription.text = EffectInfoManager.Instance.MakeString(effectGroupID, desc);

        bool is_have = false;
        bool is_equip = false;
		bool is_interior = false;
        // Example: an unowned ball whose shop info has buyLevel 10, with account level 7, gives 10
        // > 7, so IsLock becomes true; owned items never get locked here.
        m_IsLock = false;
        switch (m_ItemType)
        {
            case CommonDefine.PackageItemType.Ball:
                is_have = EquipmentManager.Instance.IsMyBall(m_CurrentID);
                is_equip = EquipmentManager.Instance.CurrentBallId == m_CurrentID;
                if (is_have == false)
                {
                    BallShopProductInfo info = ShopInfoManager.Instance.GetBallProductInfo(m_CurrentID);
                    if (info != null)
                    {
                        m_IsLock = info.buyLevel > AccountManager.Instance.Level;
                    }
                }
                break;

            case CommonDefine.PackageItemType.Pin:
                is_have = EquipmentManager.Instance.IsMyPin(m_CurrentID);
                is_equip = EquipmentManager.Instance.CurrentPinId == m_CurrentID;
                if (is_have == false)
                {
                    // The explicit cast throws InvalidCastException if the product found for this
                    // ID is not a PinShopProductInfo.
                    PinShopProductInfo info = (PinShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_CurrentID);
                    if (info != null)
                    {
                        m_IsLock = info.buyLevel > AccountManager.Instance.Level;
                    }
                }
                break;

            case CommonDefine.PackageItemType.Lane:
                is_have = EquipmentManager.Instance.IsMyLane(m_CurrentID);
                is_equip = EquipmentManager.Instance.CurrentLaneId == m_CurrentID;
                if (is_have == false)
                {
                    LaneShopProductInfo info = (LaneShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_CurrentID);
                    if (info != null)
                    {
                        m_IsLock = info.buyLevel > AccountManager.Instance.Level;
                    }
                }
                break;

			// Interiors only get ownership and equip checks, so they are never marked locked.
			case CommonDefine.PackageItemType.Interior:
				is_interior = true;
				is_have = EquipmentManager.Instance.IsMyInterior(m_CurrentID);
				is_equip = EquipmentManager.Instance.CurrentInteriorID == m_CurrentID;
				break;
        }

        // Select shows for owned but unequipped items; remove only for the equipped interior; the
        // in-use marker only for equipped non-interior items. Example: an owned, equipped lane
        // shows only the in-use marker.
        if (m_btnSelect != null)
        {
            m_btnSelect.SetActive(is_have == true && is_equip == false);
        }
        if (m_btnRemove != null)
        {
			m_btnRemove.SetActive(is_interior == true && is_have == true && is_equip == true);
        }

        if (m_inUse != null)
        {
            m_inUse.SetActive((is_interior == false && is_have == true && is_equip == true));
        }
    }

    void DestroyEffect()
    {
        if (m_Effect != null)
        {
            // DestroyImmediate removes the effect at once, so a replacement created in the same
            // call never coexists with it.
            GameObject.DestroyImmediate(m_Effect);
            m_Effect = null;
        }
    }

    /// <summary>
    /// Loads the icon texture from bundle assetID and entry name. It instantiates the effect only
    /// when an effect name is given, the particle root exists and the effect asset is found. The
    /// root's active state then mirrors whether an effect was created.
    /// </summary>
    void SetAsset(string assetID, string name, string effectName)
    {
        DestroyEffect();
		m_IsParticleEffect = false;
		m_texIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(assetID, name);

		if (m_ParticleRoot != null)
		{
			if (string.IsNullOrEmpty(effectName) == false)
			{
				GameObject obj = DownloadAssetManager.Instance.GetAsset<GameObject>(assetID, effectName);

				if (obj != null)
				{
					m_IsParticleEffect = true;

					m_Effect = Instantiate(obj) as GameObject;
					// Parents the effect under the root while keeping its local transform values.
					Utility.SetParentSaveChildLocalTranform(m_ParticleRoot.transform, m_Effect.transform);
					m_Effect.SetActive(true);
				}
			}
		
			m_ParticleRoot.SetActive(m_IsParticleEffect);
		}
    }

    /// <summary>
    /// Select sends the equip request that matches m_ItemType for m_CurrentID, with the account PID
    /// for ball, pin and lane. Remove only acts for interiors, sending ID 0 with the true flag.
    /// </summary>
    private void OnClickFunction(GameObject go)
    {
        if (m_btnSelect == go)
        {
            switch (m_ItemType)
            {
                case CommonDefine.PackageItemType.Ball:
                    BKNetwork.Instance.ChangeInGameEquipBallReq(AccountManager.Instance.PID, m_CurrentID);
                    break;

                case CommonDefine.PackageItemType.Pin:
                    BKNetwork.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, m_CurrentID);
                    break;

                case CommonDefine.PackageItemType.Lane:
                    BKNetwork.Instance.ChangeInGameEquipLaneReq(AccountManager.Instance.PID, m_CurrentID);
                    break;

			case CommonDefine.PackageItemType.Interior:
				BKNetwork.Instance.ChangeEquipInteriorReq(m_CurrentID, false);
				break;
            }
        }
        else if (m_btnRemove == go)
        {
            if (m_ItemType == CommonDefine.PackageItemType.Interior)
            {
		        BKNetwork.Instance.ChangeEquipInteriorReq(0, true);
            }
        }
    }

    #endregion
}
