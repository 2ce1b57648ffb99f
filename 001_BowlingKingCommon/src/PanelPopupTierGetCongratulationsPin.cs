/*
 * Fills the pin congratulation subpanel: a name label, the description inserted into a localized
 * template, and the full pin icon loaded from the Pin bundle by assetId.
 */
using UnityEngine;

public class PanelPopupTierGetCongratulationsPin : MonoBehaviourObject
{
	public UILabel labelSetName;
	public UILabel labelSpec;
	public UITexture texPin;

	public void Play(CollectEquipmentInfo info)
	{
		// 핀 이름
		labelSetName.text = info.Name;

		// 핀 설명
		labelSpec.text = Localization.Get("PanelPopupTierPieceGet_Spec", info.Description);

		// 핀 이미지
		texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(info.assetId));
	}
}
