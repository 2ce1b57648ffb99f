/*
 * Opens a popup announcing a collected equipment piece. Play looks up the current collect
 * equipment, loads its pin or lane icon and fills the message with its name before calling In; if
 * no info is found it calls Out and sets nothing.
 */
using UnityEngine;

public class PanelGotapieceT : UIPopupPanel
{
	public UILabel labelMsg;
    public UITexture texImage;

	public void Play()
	{
        CollectEquipmentInfo pCollectEquipmentInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(EquipmentManager.Instance.CurrentCollectEquipmentId);

        if(null == pCollectEquipmentInfo)
        {
            Out();
            return;
        }

        // A type of 0 loads from the Pin bundle group and every other value from the Lane group,
        // each built from the same assetId.
        if ((int)pCollectEquipmentInfo.type == 0)     //핀
        {
            texImage.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(pCollectEquipmentInfo.assetId));
        }
        else     //레인
        {
            texImage.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(pCollectEquipmentInfo.assetId));
        }

        labelMsg.text = Localization.Get("PanelGotapieceT_Msg", pCollectEquipmentInfo.Name);

        // In runs only after the texture and text are set; the missing-info path never reaches it.
        In();
	}
}
