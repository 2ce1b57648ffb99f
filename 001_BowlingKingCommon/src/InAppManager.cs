using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class InAppManager : MonoBehaviour
{
	private InAppBase m_InAppBase = null;

	private static InAppManager ms_instance = null;

	private static string m_formattedPrice = string.Empty;

	private List<string> m_listTransactionID = new List<string>();
	private Dictionary<string, StoreProductInfo> m_dictStoreProductInfo = new Dictionary<string, StoreProductInfo>();


	public static InAppManager Instance
	{
		get
		{
			if( null == ms_instance)
			{
				ms_instance = FindObjectOfType(typeof(InAppManager)) as InAppManager;
				
				if( null == ms_instance)
				{
					GameObject obj = new GameObject("InAppManager");
					DontDestroyOnLoad(obj);
					
					obj.AddComponent<InAppListener>();
					ms_instance =obj.AddComponent<InAppManager>();
				}
			}
			return ms_instance;
		}
	}


	void Awake() 
	{
#if UNITY_ANDROID && !UNITY_EDITOR
        m_InAppBase = new InAppAndroid();
#endif
	}


	void OnApplicationPause(bool isPause)
	{
		if(true == isPause)
		{
			return;
		}

		if(true == ShopUI.Instance.IsOpenPurchasingPopup())
		{
			StopCoroutine("CancelPurchase");
			StartCoroutine("CancelPurchase");
		}
	}


	IEnumerator CancelPurchase()
	{
		float fTime = Time.realtimeSinceStartup;
		while(true == ShopUI.Instance.IsOpenPurchasingPopup() && true == BKNetwork.Instance.IsConnected)
		{
			if(5f <= Time.realtimeSinceStartup - fTime)
			{
				if(null != m_InAppBase)
				{
					((InAppAndroid)m_InAppBase).CancelPurchase();
				}
				break;
			}
			yield return 0;
		}
	}


	public void SetRestoreData(List<GooglePurchase> listPurchases)
	{
		if(null != m_InAppBase)
		{
			((InAppAndroid)m_InAppBase).SetRestoreData(listPurchases);
		}
	}


	public void GoogleQueryInventory(string[] skus, QueryInventoryEvent _QueryInventoryEvent)
	{
		OnQueryInventoryEvent = _QueryInventoryEvent;

		if(null != m_InAppBase)
		{
			((InAppAndroid)m_InAppBase).GoogleQueryInventory(skus);
		}
	}


	public void Init(string bundleId, string[] arryProduct)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.Init(bundleId, arryProduct);
		}
	}


	public void ConsumPurchase(string uid, long param1, int nItemID, string strProductId)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.ConsumPurchase(uid, param1, nItemID, strProductId);
		}
	}


	public string GetCurrentRestoreProductID()
	{
		if(null != m_InAppBase)
		{
			return m_InAppBase.GetCurrentRestoreProductID();
		}

		return string.Empty;
	}


	public void ConsumePurchaseError(string strError)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.ConsumePurchaseError(strError);
		}
	}


	public void OnResultQueryInventoryEvent(bool bResult)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.OnResultQueryInventoryEvent(bResult);
		}
	}


	public void ConsumePurchaseComplete(string strProductID)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.ConsumePurchaseComplete(strProductID);
		}
	}


	public void ConsumProduct(string TransactionReceipt = "")
	{
		StopCoroutine("CancelPurchase");

		if(null != m_InAppBase)
		{
			m_InAppBase.ConsumProduct(TransactionReceipt);
		}
	}

	public void RestoreConsumProduct(string uid, bool bAutoRestorePurchase = false)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.RestoreConsumProduct(uid, bAutoRestorePurchase);
		}
	}


	public void PurchaseError(int error_code = 1)
	{
		StopCoroutine("CancelPurchase");

		if(null != m_InAppBase)
		{
			m_InAppBase.PurchaseError(error_code);
		}
	}


	public void PurchaseComplete(bool isSuccess, string responseData)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.PurchaseComplete(isSuccess, responseData);
		}
	}


	public void RequestRestoreValidation(BowlingKingCommon.COMMON_ERROR_CODE eErrorCode, string msg)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.RequestRestoreValidation(eErrorCode, msg);
		}
	}


	public void RequestValidation(bool bResult, string msg, bool bResotre = false)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.RequestValidation(bResult, msg, bResotre);
		}
	}


	public void RequestConsumPurchase(bool bResult, string msg, int i32ErrorCode)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.RequestConsumPurchase(bResult, msg, i32ErrorCode);
		}
	}


	public void SetAwaitingVerificationData(string purchaseData, string signature)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.SetAwaitingVerificationData(purchaseData, signature);
		}
	}


	public void SetTXIDAndSignData(string txId , string signData)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.SetTXIDAndSignData(txId, signData);
		}
	}


	public void SetPaymentID(string paymentId)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.SetPaymentID(paymentId);
		}
	}


	public bool IsValidationFaileData()
	{
		if(null != m_InAppBase)
		{
			return m_InAppBase.IsValidationFaileData();
		}

		return false;
	}


	public void SetURL(string strStep, string strFinal)
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.SetURL(strStep, strFinal);
		}
	}


	public void OpenPurchaseErrorGuide()
	{
		if(null != m_InAppBase)
		{
			m_InAppBase.OpenPurchaseErrorGuide();
		}
	}


	public string GetStoreProductFormatedPrice(string storeProductId)
	{
		if(m_dictStoreProductInfo.ContainsKey(storeProductId))
		{
			return m_dictStoreProductInfo[storeProductId].formattedPrice;
		}

		return string.Empty;
	}


	public void AddStoreProductInfo(string storeProductId, string formattedPrice, string title, string description,
		string currencySymbol, string currencyCode)
	{
		m_formattedPrice = formattedPrice;

		StoreProductInfo sInfo = null;
		if(true == m_dictStoreProductInfo.TryGetValue(storeProductId, out sInfo))
		{
			sInfo.formattedPrice = formattedPrice;
			sInfo.title = title;
			sInfo.description = description;
			sInfo.currencySymbol = currencySymbol;
			sInfo.currencyCode = currencyCode;
		}
		else
		{
			m_dictStoreProductInfo.Add(storeProductId, new StoreProductInfo(formattedPrice, title, description, currencySymbol, currencyCode));
		}
	}


	public string SetTransactionReceipt { set { m_InAppBase.SetTransactionReceipt = value; } }
	public bool SettinginfoRestore { get { return (null != m_InAppBase) ? m_InAppBase.SettinginfoRestore : false; } set { if(null != m_InAppBase) { m_InAppBase.SettinginfoRestore = value; } } }
	public string TransactionID { get { return (null != m_InAppBase ) ? m_InAppBase.TransactionID : string.Empty; } set { if(null != m_InAppBase) { m_InAppBase.TransactionID = value; } } }
	public bool IsRestore { get { return (null != m_InAppBase) ? m_InAppBase.IsRestore : false; } }
	public bool IsPurcahseSave { get { return (null != m_InAppBase) ? m_InAppBase.IsPurcahseSave : false; } }
	public bool IsPlayPurchase { get { return (null != m_InAppBase) ? m_InAppBase.IsPlayPurchase : false; } }
	public string ProductID { get { return (null != m_InAppBase ) ? m_InAppBase.ProductID : string.Empty; } }
	public string RestoreProductID { get { return (null != m_InAppBase) ? m_InAppBase.RestoreProductID : string.Empty;  } set { if(null != m_InAppBase) { m_InAppBase.RestoreProductID = value; } } }


	class StoreProductInfo
	{
		public string formattedPrice;
		public string title;
		public string description;
		public string currencySymbol;
		public string currencyCode;

		public StoreProductInfo(string _formattedPrice, string _title, string _description, string _currencySymbol, string _currencyCode)
		{
			formattedPrice = _formattedPrice;
			title = _title;
			description = _description;
			currencySymbol = _currencySymbol;
			currencyCode = _currencyCode;
		}
	};

	public delegate void  PurchaseCompleteEvent(bool result, string reponseData, int error = 1);
	public delegate void  QueryInventoryEvent(bool result);

	public static PurchaseCompleteEvent OnPurchaseCompleteEvent = null;
	public static QueryInventoryEvent OnQueryInventoryEvent = null;


	public const int cstCSErrorCode = -88888;
	public const int cstCancelErrorCode = -99999;
}
