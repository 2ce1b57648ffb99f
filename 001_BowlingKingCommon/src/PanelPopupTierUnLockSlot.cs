/*
 * Fills one unlock slot with the item's name and its full pin or lane icon, and renames its
 * GameObject for grid sorting. Nothing is set when either lookup fails.
 */
using UnityEngine;

public class PanelPopupTierUnLockSlot : MonoBehaviourObject
{
	public UILabel	labelName;
	public UITexture	texIcon;
	
	public void Play (int id)
	{
		CollectEquipmentInfo collectInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(id);
		CollectEquipmentShopProductInfo shopInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(id);
		if(collectInfo == null || shopInfo == null)
			return;
		
		labelName.text = collectInfo.Name;

		Texture assetTexture = null;

		switch(collectInfo.type)
		{
		case CollectEquipmentInfo.Type.Pin:
			assetTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(collectInfo.assetId));
			break;
		case CollectEquipmentInfo.Type.Lane:
			assetTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(collectInfo.assetId));
			break;
		}

		texIcon.mainTexture = assetTexture;

		// Three-digit padding keeps the alphabetic order numeric: viewIds 7 and 12 become 007 and
		// 012, which sort correctly where 7 and 12 would not.
		gameObject.name = string.Format("{0:000}", shopInfo.viewId);
	}
}
