/*
 * Shows one selectable flag entry with its texture, New/Hot badges and a selection marker, and
 * passes clicks back through a callback. A caller fills it with PlayBowlingAlley, which takes the
 * texture from the first interior item in the entry's package and, if that asset is not downloaded
 * yet, polls until it is. The other way in is PlayCountry, which loads a local texture by image
 * ID. Both stop any running poll and clear the selection first, so a reused slot keeps neither an
 * earlier entry's texture request nor its highlight.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelFlagSlot : MonoBehaviourObject
{
    /// <summary>
    /// Click callback type; it receives the slot itself, so the handler can read EquipGroupShopInfo
    /// or call SetSelectFlag on it.
    /// </summary>
    public delegate void OnClcickFlagSlot(PanelFlagSlot info);

    public UITexture m_texFlag;
    public GameObject m_objSelect;
    public GameObject m_BadgeNew;
    public GameObject m_BadgeHot;

    /// <summary>
    /// Asset ID of the downloadable texture that the poll waits for; PlayCountry empties it because
    /// that path loads from Resources instead.
    /// </summary>
    private string m_AssetID = string.Empty;

    public OnClcickFlagSlot m_OnClickFlagSlot = null;

    private EquipGroupShopInfo m_EquipGroupShopInfo = null;
    public EquipGroupShopInfo EquipGroupShopInfo
    {
        get { return m_EquipGroupShopInfo; }
    }

    void Awake()
    {
        // The listener is bound once here, while the callback it forwards to is replaced on each
        // Play call.
        UIEventListener.Get(_gameObject).onClick = OnClickFunction;
    }

    public void PlayBowlingAlley(EquipGroupShopInfo info, OnClcickFlagSlot onClickFlagSlot)
    {
        // Stops a poll left from an earlier entry; without this, that poll would overwrite the
        // texture with the old asset when it arrived.
        StopAllCoroutines();
        SetSelectFlag(false);

        m_EquipGroupShopInfo = info;
        m_OnClickFlagSlot = onClickFlagSlot;

        PackageItemInfo[] packageItemInfos = ShopInfoManager.Instance.GetPackageItemInfos(m_EquipGroupShopInfo.PackageItemID);

        if(packageItemInfos != null)
        {
            for(int i = 0; i < packageItemInfos.Length; ++i)
            {
                if(packageItemInfos[i] != null)
                {
                    // Only the first Interior item is used: the loop breaks after it even if its
                    // InteriorInfo lookup returned null, so later interior items are never tried.
                    if(packageItemInfos[i].packageItemType == CommonDefine.PackageItemType.Interior)
                    {
                        InteriorInfo interiorInfo = EquipmentInfoManager.Instance.GetInteriorInfo(packageItemInfos[i].itemId);
                        if (interiorInfo != null)
                        {
                            m_AssetID = interiorInfo.AssetID;
                            m_texFlag.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(m_AssetID, "subcategory");
                            // The texture is assigned at once, and the coroutine assigns it again
                            // when IsAsset reports the asset as present.
                            if(!DownloadAssetManager.Instance.IsAsset(m_AssetID))
                                StartCoroutine(UpdateCoroutine());
                        }
                        break;
                    }
                }
            }
        }

        m_BadgeNew.SetActive(m_EquipGroupShopInfo.Badge == CommonDefine.BadgeType.New);
        m_BadgeHot.SetActive(m_EquipGroupShopInfo.Badge == CommonDefine.BadgeType.Hot);
    }

    public void PlayCountry(EquipGroupShopInfo info, OnClcickFlagSlot onClickFlagSlot)
    {
        StopAllCoroutines();
        SetSelectFlag(false);

        m_EquipGroupShopInfo = info;
        m_OnClickFlagSlot = onClickFlagSlot;

        m_AssetID = string.Empty;
        // Path is "Flag/" plus the entry's ImageID; this path starts no poll.
        m_texFlag.mainTexture = Resources.Load<Texture>("Flag/" + m_EquipGroupShopInfo.ImageID) as Texture;

        m_BadgeNew.SetActive(m_EquipGroupShopInfo.Badge == CommonDefine.BadgeType.New);
        m_BadgeHot.SetActive(m_EquipGroupShopInfo.Badge == CommonDefine.BadgeType.Hot);
    }

    public void SetSelectFlag(bool select)
    {
        if (m_objSelect != null)
        {
            m_objSelect.SetActive(select);
        }
    }

    void OnClickFunction(GameObject go)
    {
        // Acts only for clicks on this slot's own object, and does nothing if no callback was set.
        if (_gameObject == go)
        {
            if (m_OnClickFlagSlot != null)
            {
                m_OnClickFlagSlot(this);
            }
        }
    }

    /// <summary>
    /// Checks every 0.1 seconds with no limit until the asset is present, then sets the texture and
    /// ends; a later Play call stops it earlier through StopAllCoroutines.
    /// </summary>
    IEnumerator UpdateCoroutine()
    {
        while(true)
        {
            if(DownloadAssetManager.Instance.IsAsset(m_AssetID))
            {
                m_texFlag.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(m_AssetID, "subcategory");
                break;
            }

            yield return new WaitForSeconds(0.1f);
        }
    }
}
