/*
 * Loads, reuses and shows bowling stage prefabs for the local player, the rival and the shop
 * preview, keeping one StageObjectInfo per CommonDefine.StageObjectKeys slot in m_StageAssets.
 * SetStageAssetID and SetStageRivalAssetID choose an asset ID and pass it to StageLoad, which
 * either reuses a live stage or instantiates a new one, then calls StageSetting to activate it,
 * set its lane and scale it. ShopStageLoad handles the shop slot in the same way. The turn,
 * end-game, visibility and destroy methods then act on whichever slots hold a live StageObject.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class StageLoader : MonoBehaviour
{
	/// <summary>
	/// Set either by Awake or by the Instance getter; the most recently awoken component replaces
	/// any earlier one.
	/// </summary>
	private static StageLoader s_instance = null;
	/// <summary>
	/// An entry can outlive its stage: destroy paths null StageObject and blank AssetID but keep
	/// the key, so every reader checks both ContainsKey and StageObject != null.
	/// </summary>
	private Dictionary<CommonDefine.StageObjectKeys, StageObjectInfo> m_StageAssets = new Dictionary<CommonDefine.StageObjectKeys, StageObjectInfo>();

	// public
	public static StageLoader Instance
	{ 
		get 
		{ 
			if (s_instance == null) 
			{
                // Reached only when no StageLoader has run Awake yet.
                s_instance = Utility.EditmodeCreateGameObject<StageLoader>("StageLoader");
			}
			return s_instance; 
		} 
	}

	// Processcing
	private void Awake()
	{
		s_instance = this;
	}

	/// <summary>
	/// The rival's chosen interior wins when it exists and its asset is downloaded; otherwise the
	/// current tournament or single stage supplies the ID, with the default stage path when that
	/// info is null.
	/// </summary>
	public void SetStageRivalAssetID(int interiorID, int laneID, bool bIsPin100)
	{
		bool bIsMyStage = false;
		bool bIsAsset = false;
		string assetId = string.Empty;

		// Interior info
		if (interiorID > 0)
		{
			InteriorInfo interiorInfo = EquipmentInfoManager.Instance.GetInteriorInfo(interiorID);
			if (interiorInfo!= null && DownloadAssetManager.Instance.IsAsset(interiorInfo.AssetID))
			{
				// bIsMyStage is set only on this interior path, and StageLoad uses it later to
				// force the scaled layout for 100-pin stages.
				bIsMyStage = true;
				bIsAsset = true;
				assetId = interiorInfo.AssetID;
			}
		}
		
		// Stage info
		if (!bIsAsset)
		{
			// Tournament mode reads TournamentManager's stage info; every other mode reads
			// StageManager's.
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament)
			{
				// 토너먼트 모드
				TournamentStageInfo stageInfo = TournamentManager.Instance.CurTournamentStageInfo;
				if (stageInfo != null)
				{
					assetId = stageInfo.strAssetID;
				}
				else
				{
					assetId = "OffLine/Stage/DefaultStage";
				}
			}
			else
			{
				// 싱글 모드
				StageInfo stageInfo = StageManager.Instance.CurrentStageInfo;
				if (stageInfo != null)
				{
					assetId = stageInfo.assetID;
				}
				else
				{
					assetId = "OffLine/Stage/DefaultStage";
				}
			}
		}
		
		StageLoad(assetId, CommonDefine.StageObjectKeys.Rival, laneID, bIsMyStage, bIsPin100);
		// SetVisible(true, true) shows the My slot and hides the Rival slot, so the local stage
		// stays on screen after the rival stage loads.
		SetVisible(true, true);
	}

	public void SetStageAssetID(string assetID, bool bIsPin100)
	{
		bool bIsAsset = false;
        // The three nested ifs form one combined condition: the equipped interior replaces assetID
        // only outside JackpotKing and quickfire, when an interior is equipped and its asset is
        // downloaded.
        if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.MinigameJackpotKing)
            if (GameManager.Instance.IsQuickfire() == false)
		    if (EquipmentManager.Instance.CurrentInteriorID > 0)
		    {
			    InteriorInfo info = EquipmentInfoManager.Instance.GetInteriorInfo(EquipmentManager.Instance.CurrentInteriorID);
			    if (info!= null && DownloadAssetManager.Instance.IsAsset(info.AssetID))
			    {
				    bIsAsset = true;
				    assetID = info.AssetID;
			    }
		    }
		// bIsAsset goes into StageLoad's bIsMyStage parameter, so only an interior override forces
		// the 100-pin scaling.
		StageLoad(assetID, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId, bIsAsset, bIsPin100);
	}

	public bool ShopStageLoad(string assetID, int laneID)
	{
		// Returns false without touching the current shop stage when the ID is null or empty.
		if (string.IsNullOrEmpty(assetID))
		{
			return false;
		}
		
		CommonDefine.StageObjectKeys key = CommonDefine.StageObjectKeys.Shop;
		// Reloads when the slot is missing, holds another asset, or its object was destroyed;
		// otherwise the existing instance is only set up again.
		if (m_StageAssets.ContainsKey(key) == false
			|| assetID.Equals(m_StageAssets[key].AssetID) == false
			|| m_StageAssets[key].StageObject == null)
		{
			// The old shop stage is destroyed before the new asset is fetched, so when GetAsset
			// returns null the method returns false with no shop stage left.
			DestroyShopAsset();
			
			GameObject go = DownloadAssetManager.Instance.GetAsset<GameObject>(assetID, "stage");
			if (go == null)
			{
				return false;
			}
			
			GameObject assetObj = GameObject.Instantiate(go) as GameObject;
			// Kept inactive until StageSetting turns it on, so it is never seen before its lane is
			// set.
			assetObj.SetActive(false);
			
			if (m_StageAssets.ContainsKey(key) == false)
			{
				m_StageAssets.Add(key, new StageObjectInfo());
			}
			m_StageAssets[key].StageObjectKey = key;
			m_StageAssets[key].StageObject = assetObj.GetComponent<BowlingStageObject>();
			m_StageAssets[key].AssetID = assetID;
		}
		
		// Setting
		StageSetting(key, laneID, false);
		return true;
	}
	
	public void DestroyShopAsset()
	{
		CommonDefine.StageObjectKeys key = CommonDefine.StageObjectKeys.Shop;
		if (m_StageAssets.ContainsKey(key))
		{
			if (m_StageAssets[key].StageObject != null)
			{
				DestroyImmediate (m_StageAssets[key].StageObject.gameObject);
			}
			
			// The entry stays in the dictionary, so a later ShopStageLoad refills it instead of
			// adding a new key.
			m_StageAssets[key].StageObject = null;
			m_StageAssets[key].AssetID = string.Empty;
		}
	}

	// Destroy
	public void DestroyCurrentAsset()
	{
		// Walks the enum from My up to, but not including, Length, destroying each live stage
		// object.
		for (CommonDefine.StageObjectKeys key = CommonDefine.StageObjectKeys.My; key < CommonDefine.StageObjectKeys.Length; key++)
		{
			if (m_StageAssets.ContainsKey(key))
			{
                if (m_StageAssets[key].StageObject != null)
                {
                    DestroyImmediate(m_StageAssets[key].StageObject.gameObject);
                }

                m_StageAssets[key].StageObject = null;
                m_StageAssets[key].AssetID = string.Empty;
			}
		}
		
		// Clear then removes every entry, so after this each getter returns null until a stage
		// loads again.
		m_StageAssets.Clear();
	}

	// Turn
	public void StagePlayerTurn(bool isMine)
	{
		StageObjectInfo stageObjectInfo = GetStageObjectInfo(isMine);
		if (stageObjectInfo != null && stageObjectInfo.StageObject != null)
		{
			stageObjectInfo.StageObject.OnPlayerTurn(isMine);
			// The visibility switch runs for the local turn, or for a rival turn that has its own
			// Rival stage; when the Rival lookup fell back to My, visibility is left unchanged.
			if (isMine 
				|| stageObjectInfo.StageObjectKey == CommonDefine.StageObjectKeys.Rival)
			{
                SetVisible(true, isMine);
            }
        }
    }

	public void StageEndGame(bool bFireMode = false)
	{
		// Only the My and Rival slots get OnEndGame; the bound is inclusive here, unlike the
		// Length-bounded loops.
		for (CommonDefine.StageObjectKeys key = CommonDefine.StageObjectKeys.My; key <= CommonDefine.StageObjectKeys.Rival; key++)
		{
			if (m_StageAssets.ContainsKey(key) && m_StageAssets[key].StageObject != null)
			{
				m_StageAssets[key].StageObject.OnEndGame(bFireMode);
			}
		}
	}

	public void HideStages()
	{
		// 모든 스테이지 비활성
		for (CommonDefine.StageObjectKeys key = CommonDefine.StageObjectKeys.My; key < CommonDefine.StageObjectKeys.Length; key++)
		{
			if (m_StageAssets.ContainsKey(key) && m_StageAssets[key].StageObject != null)
			{
				m_StageAssets[key].StageObject.gameObject.SetActive(false);
			}
		}
	}

	public void SetVisible(bool isVisible, bool isMine = true)
	{
		// The chosen slot gets isVisible and the other gets its opposite; for example
		// SetVisible(true, false) shows Rival and hides My.
		CommonDefine.StageObjectKeys searchKey = isMine ? CommonDefine.StageObjectKeys.My : CommonDefine.StageObjectKeys.Rival;
		for (CommonDefine.StageObjectKeys key = CommonDefine.StageObjectKeys.My; key <= CommonDefine.StageObjectKeys.Rival; key++)
		{
			if (m_StageAssets.ContainsKey(key) && m_StageAssets[key].StageObject != null)
			{
				m_StageAssets[key].StageObject.gameObject.SetActive(searchKey == key ? isVisible : !isVisible);
			}
		}
	}

	public BowlingStageObject GetStageObject(bool isMine = true)
	{
		// inspector환경 type null 예외처리
		if (m_StageAssets.Count <= 0)
		{
			return null;
		}
		
		CommonDefine.StageObjectKeys key = isMine ? CommonDefine.StageObjectKeys.My : CommonDefine.StageObjectKeys.Rival;
		if (m_StageAssets.ContainsKey(key) && m_StageAssets[key].StageObject != null)
		{
			return m_StageAssets[key].StageObject;
		}
		
		// When the requested slot has no live stage, falls back to the My slot's object, which may
		// itself be null.
		if(m_StageAssets.ContainsKey(CommonDefine.StageObjectKeys.My) == false)
		{
			return null;
		}
		
		return m_StageAssets[CommonDefine.StageObjectKeys.My].StageObject;
	}
	
	/// <summary>
	/// Same lookup and My fallback as GetStageObject, but it returns the whole entry so the caller
	/// can see which key actually answered.
	/// </summary>
	private StageObjectInfo GetStageObjectInfo(bool isMine)
	{
		// inspector환경 type null 예외처리
		if (m_StageAssets.Count <= 0)
		{
			return null;
		}
		
		CommonDefine.StageObjectKeys key = isMine ? CommonDefine.StageObjectKeys.My : CommonDefine.StageObjectKeys.Rival;
		if (m_StageAssets.ContainsKey(key) && m_StageAssets[key].StageObject != null)
		{
			return m_StageAssets[key];
		}
		
		if(m_StageAssets.ContainsKey(CommonDefine.StageObjectKeys.My) == false)
		{
			return null;
		}
		
		return m_StageAssets[CommonDefine.StageObjectKeys.My];
	}

	private void StageLoad(string assetId, CommonDefine.StageObjectKeys stage_type, int laneID, bool bIsMyStage, bool bIsPin100)
	{
        if (string.IsNullOrEmpty(assetId) == false)
		{
			// 오프라인 체크
			bool bIsOffline = (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame);
			// Offline games always use the bundled default stage loaded from Resources and the
			// configured default lane, whatever the caller passed.
			if (bIsOffline)
			{
				assetId = "OffLine/Stage/DefaultStage";
                laneID = ShardConfigInfo.Instance.DefalutLaneID;
			}
			
			// 교체할 스테이지 확인
			CommonDefine.StageObjectKeys replaceStageKey = CommonDefine.StageObjectKeys.Rival;
			if (stage_type == CommonDefine.StageObjectKeys.Rival)
			{
				replaceStageKey = CommonDefine.StageObjectKeys.My;
			}
			
			bool bIsNeedCreateObj = true;
			// The other slot already shows this asset: the requested slot's own object is
			// destroyed and no new object is created.
			if (m_StageAssets.ContainsKey(replaceStageKey)
				&& assetId.Equals(m_StageAssets[replaceStageKey].AssetID)
				&& m_StageAssets[replaceStageKey].StageObject != null)
			{
				if (m_StageAssets.ContainsKey(stage_type))
				{
					if (m_StageAssets[stage_type].StageObject != null)
					{
						DestroyImmediate (m_StageAssets[stage_type].StageObject.gameObject);
						m_StageAssets[stage_type].StageObject = null;
					}
					
					// Loading My moves the Rival object into My and empties Rival; loading Rival
					// leaves Rival empty, so Rival lookups fall back to the shared My stage.
					if (stage_type == CommonDefine.StageObjectKeys.My)
					{
						m_StageAssets[stage_type].StageObjectKey = stage_type;
						m_StageAssets[stage_type].StageObject = m_StageAssets[replaceStageKey].StageObject;
						m_StageAssets[stage_type].AssetID = assetId;
						
						m_StageAssets[replaceStageKey].StageObjectKey = replaceStageKey;
						m_StageAssets[replaceStageKey].StageObject = null;
						m_StageAssets[replaceStageKey].AssetID = string.Empty;
					}
					else
					{
						m_StageAssets[stage_type].StageObjectKey = stage_type;
						m_StageAssets[stage_type].StageObject = null;
						m_StageAssets[stage_type].AssetID = string.Empty;
					}
				}
				bIsNeedCreateObj = false;
			}
			else if (m_StageAssets.ContainsKey(stage_type))
			{
				if(assetId.Equals(m_StageAssets[stage_type].AssetID) == false)
				{
					if(m_StageAssets[stage_type].StageObject != null)
						DestroyImmediate(m_StageAssets[stage_type].StageObject.gameObject);

					m_StageAssets[stage_type].StageObject = null;
				}
				else
				{
					if (m_StageAssets[stage_type].StageObject != null)
						bIsNeedCreateObj = false;
				}
			}
			
			if (bIsNeedCreateObj)
			{
				GameObject go = null;
				// Offline stages come from Resources at the default path; online stages come from
				// DownloadAssetManager's "stage" group.
				if (bIsOffline)
				{
					// 오프라인
					go = (GameObject)Resources.Load(assetId);
				}
				else
				{
					go = DownloadAssetManager.Instance.GetAsset<GameObject>(assetId, "stage");
				}
				
				// When the prefab cannot be found, the slot stays empty and StageSetting below
				// does nothing.
				if (go != null)
				{
					GameObject assetObj = GameObject.Instantiate(go) as GameObject;
					assetObj.SetActive(false);
					
					if (m_StageAssets.ContainsKey(stage_type) == false)
					{
						m_StageAssets.Add(stage_type, new StageObjectInfo());
					}
					m_StageAssets[stage_type].StageObjectKey = stage_type;
					m_StageAssets[stage_type].StageObject = assetObj.GetComponent<BowlingStageObject>();
					m_StageAssets[stage_type].AssetID = assetId;
				}
			}
			
			// 세로스테이지 처리
			bool bIsPinLoadState = false;
			// A 100-pin stage gets the scaled layout when its asset is not a downloaded asset
			// (offline default, for example) or when it came from an equipped interior.
			if (bIsPin100)
			{
				if (DownloadAssetManager.Instance.IsAsset(assetId) == false || bIsMyStage)
				{
					bIsPinLoadState = true;
				}
			}
			
			// 셋팅
			StageSetting(stage_type, laneID, bIsPinLoadState);
		}
	}

	/// <summary>
	/// Sets the local scale of every direct child, not the root: bSizeUp gives (2.8, 1, 1) and
	/// otherwise (1, 1, 1), so a reused stage is also reset to normal scale.
	/// </summary>
	private void SetStageScale(Transform tfStage, bool bSizeUp)
	{
		Vector3 scale = Vector3.one;
		if (bSizeUp)
		{
			scale = new Vector3(2.8f, 1f, 1f);
		}

		int nCount = tfStage.childCount;
		for (int i = 0; i < nCount; i++)
		{
			Transform tf = tfStage.GetChild(i);
			if (null != tf)
			{
				tf.localScale = scale;
			}
		}
	}

	/// <summary>
	/// Does nothing when the slot is missing or empty; otherwise it activates the stage, reports
	/// load completion, assigns the lane and then applies the scale.
	/// </summary>
	private void StageSetting(CommonDefine.StageObjectKeys stage_type, int laneID, bool bSizeUp)
	{
		if (m_StageAssets.ContainsKey(stage_type) && m_StageAssets[stage_type].StageObject != null)
		{
			BowlingStageObject stageObject = m_StageAssets[stage_type].StageObject;
			stageObject.SetActive(true);
			stageObject.OnLoadComplete();
			stageObject.SetLaneId(laneID);

			SetStageScale(stageObject.transform, bSizeUp);
		}
	}
}
