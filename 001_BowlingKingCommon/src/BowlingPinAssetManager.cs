using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 핀 에셋 캐시: the pin models of each equipped pin, loaded once from the downloaded bundles (or
/// the offline default). Reset drops the cache when a pin bundle has been downloaded.
/// </summary>
public class BowlingPinAssetManager
{
    static BowlingPinAssetManager s_instance = null;

    Dictionary<string, GameObject> m_dicPinAsset = new Dictionary<string, GameObject>();

    public static BowlingPinAssetManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new BowlingPinAssetManager();
            }
            return s_instance;
        }
    }

    public void Init()
    {
        Reset();
    }

    public void Reset()
    {
        m_dicPinAsset.Clear();
    }

    /// <summary>
    /// The model of pin number pinNumber (from 1) of the pin pinId, or null for an unknown pin.
    /// </summary>
    public GameObject GetPinAsset(int pinId, int pinNumber)
    {
        CollectEquipmentInfo pinInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(pinId);
        if (pinInfo == null)
        {
            return null;
        }

        string bundleName = AssetBundleDefine.PinAssetBundleName(pinInfo.assetId, pinNumber);
        GameObject asset = null;
        if (m_dicPinAsset.TryGetValue(bundleName, out asset) == false)
        {
            asset = DownloadAssetManager.Instance.GetAsset<GameObject>(AssetBundleDefine.pin_assetid, bundleName);
            m_dicPinAsset.Add(bundleName, asset);
        }
        return asset;
    }
}
