/*
 * Shows icons for the currently equipped ball, lane and pin. It loads each icon from its
 * downloaded asset bundle and shows an "empty" placeholder when that item isn't equipped.
 * UpdateInfo refreshes all three slots, and nothing else triggers a refresh.
 */
using UnityEngine;

public class PanelMainScreenCharEquipInfo : MonoBehaviour 
{
	public GameObject ObjEmptyBall;
	public GameObject ObjEmptyPin;
	public GameObject ObjEmptyLane;
	public UILabel labelName;
	public UILabel labelLevel;
	public UITexture texBall;
	public UITexture texPin;
	public UITexture texLane;
	
	private GameObject m_mainCharObj;
	
	void Awake()
	{
		
	}
	
	void OnDisable()
	{
		
	}
	
	private void OnClickFunction(GameObject go)
	{
		
	}
	
	/// <summary>
	/// Each of the three updates reads EquipmentManager directly, so the call order among them does
	/// not matter.
	/// </summary>
	public void UpdateInfo()
	{
		UpdateBallInfo();
		UpdateLaneInfo();
		UpdatePinInfo();
	}
	
	private void UpdateBallInfo()
	{
		// In each slot, exactly one of the placeholder and the icon texture is active.
		if(EquipmentManager.Instance.CurrentBallInfo != null)
		{
			ObjEmptyBall.SetActive(false);
			texBall.gameObject.SetActive(true);
			texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(EquipmentManager.Instance.CurrentBallInfo.assetId));
		}
		else
		{
			ObjEmptyBall.SetActive(true);
			texBall.gameObject.SetActive(false);
		}
	}
	
	private void UpdateLaneInfo()
	{
		if(EquipmentManager.Instance.CurrentLaneInfo != null)
		{
			ObjEmptyLane.SetActive(false);
			texLane.gameObject.SetActive(true);
			texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(EquipmentManager.Instance.CurrentLaneInfo.assetId));
		}
		else
		{
			ObjEmptyLane.SetActive(true);
			texLane.gameObject.SetActive(false);
		}
	}
	
	private void UpdatePinInfo()
	{
		if(EquipmentManager.Instance.CurrentPinInfo != null)
		{
			ObjEmptyPin.SetActive(false);
			texPin.gameObject.SetActive(true);
			texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(EquipmentManager.Instance.CurrentPinInfo.assetId));
		}
		else
		{
			ObjEmptyPin.SetActive(true);
			texPin.gameObject.SetActive(false);
		}
	}
	
	private void ChangeLayersRecursively(Transform trans, int iLayer)
	{
		trans.gameObject.layer = iLayer;
		foreach(Transform child in trans)
		{
			ChangeLayersRecursively(child, iLayer);
		}
	}
}
