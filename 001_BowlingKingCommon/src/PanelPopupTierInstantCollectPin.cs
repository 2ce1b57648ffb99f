/*
 * Fills the pin panel of the instant-collect popup and marks which of its pieces are still
 * missing.
 */
using UnityEngine;

public class PanelPopupTierInstantCollectPin : MonoBehaviourObject
{
	public UILabel labelSetName;
	public UILabel labelSpec;
	public UITexture texPin;

	public GameObject[] spriteUnlocks;

	public void Play(CollectEquipmentInfo info)
	{
		// 핀 이름
		labelSetName.text = info.Name;

		// 핀 설명
		labelSpec.text = Localization.Get("PanelPopupTierPieceGet_Spec", info.Description);

		// 핀 이미지
		texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(info.assetId));

		// Each piece has one lock sprite, shown unless its entry equals 1; spriteUnlocks must be
		// at least as long as arrCollectPiece.
		for(int i=0; i<info.arrCollectPiece.Length; ++i)
		{			
			spriteUnlocks[i].SetActive((info.arrCollectPiece[i] == 1) ? false : true);
		}
	}
}
