/*
 * Fills the lane panel of the instant-collect popup and marks which of its pieces are still
 * missing.
 */
using UnityEngine;

public class PanelPopupTierInstantCollectLane : MonoBehaviourObject
{
	public UILabel labelSetName;
	public UILabel labelSpec;
	public UITexture texLane;

	public GameObject[] spriteUnlocks;

	public void Play(CollectEquipmentInfo info)
	{
		// 레인 이름
		labelSetName.text = info.Name;

		// 레인 설명
		labelSpec.text = Localization.Get("PanelPopupTierPieceGet_Spec", info.Description);

		// 레인 이미지
		texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(info.assetId));

		// Each piece has one lock sprite, shown unless its entry equals 1; spriteUnlocks needs at
		// least as many entries as arrCollectPiece.
		for(int i=0; i<info.arrCollectPiece.Length; ++i)
		{
			spriteUnlocks[i].SetActive((info.arrCollectPiece[i] == 1) ? false : true);
		}
	}
}
