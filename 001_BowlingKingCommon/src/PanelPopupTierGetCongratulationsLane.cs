/*
 * Fills the lane congratulation subpanel: a name label, the description inserted into a localized
 * template, and the full lane icon loaded from the Lane asset bundle by assetId.
 */
using UnityEngine;

public class PanelPopupTierGetCongratulationsLane : MonoBehaviourObject
{
	public UILabel labelSetName;
	public UILabel labelSpec;
	public UITexture texLane;

	public void Play(CollectEquipmentInfo info)
	{
		// 레인 이름
		labelSetName.text = info.Name;

		// 레인 설명
		labelSpec.text = Localization.Get("PanelPopupTierPieceGet_Spec", info.Description);

		// 레인 이미지
		texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(info.assetId));
	}
}
