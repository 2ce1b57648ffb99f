/*
 * Holds the store-independent part of the in-app purchase flow: the state shared with store
 * subclasses, the start of a purchase, and the routing of server replies to abstract hooks.
 * ConsumPurchase records the request and, unless CheckRestorePurchase takes over, asks the server
 * for a purchase check. RequestConsumPurchase then calls OS_ConsumPurchase with the returned
 * token, and subclasses pass validation replies to Response_Validation, which calls
 * PurchaseComplete. PurchaseError and the completion paths report through
 * InAppManager.OnPurchaseCompleteEvent and clear m_isPlayPurchase and m_isPurcahseSave, which tell
 * callers whether a purchase is under way.
 */
using UnityEngine;
using System.IO;
using MiniJSON;

//--------------------------------------------------------------------
public abstract class InAppBase
{
	/// <summary>
	/// Set when the server reported a restored purchase as already paid; the Android
	/// ConsumePurchaseComplete then continues the user's own purchase.
	/// </summary>
	protected bool m_bIsOverlapPurchase = false;
	protected bool m_isSuccess = false;
    /// <summary>
    /// True while a restore, not a fresh purchase, is in flight; it chooses the branch taken by the
    /// consume callbacks.
    /// </summary>
    protected bool m_bRestore = false;
    /// <summary>
    /// True from ConsumPurchase until an error or completion event ends the purchase.
    /// </summary>
    protected bool m_isPlayPurchase = false;
    protected bool m_isPurcahseSave = false;
    protected bool m_isPlaySettinginfoRestore = false;
    protected int  m_nItemID = 0;
    protected long m_param1 = 0;
	
	protected const string appkey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
    /// <summary>
    /// Product restored during the Title phase, exposed through RestoreProductID.
    /// </summary>
    protected string m_strRestoreProductID = string.Empty;
    protected string m_responseData = string.Empty;
    protected string m_bundleId = string.Empty;
    protected string m_uid = string.Empty;
    protected string m_strProductID = string.Empty;
    protected string m_strPurchaseData = string.Empty;
    protected string m_strSignature = string.Empty;
    /// <summary>
    /// Token returned by the server check; the Android flow sends it as the Google developer
    /// payload and in the receipt request.
    /// </summary>
    protected string m_strPurchaseToken = string.Empty;
	protected string m_strSignData = string.Empty;
	protected string m_strTxID = string.Empty;
	protected string m_strPaymentID = string.Empty;
	protected string m_strTransactionReceipt = string.Empty;    
	protected string dev_urlInappFinal	= string.Empty;
	protected string dev_urlInappStep1	= string.Empty;
    protected string m_strTransactionID	= string.Empty;
    
    protected bool m_bAutoRestorePurchase = true;

	public abstract void Init(string bundleId, string[] arryProduct);

    public abstract void ConsumProduct(string TransactionReceipt = "");

    public abstract void RestoreConsumProduct(string uid, bool bAutoRestorePurchase = true);

    public abstract void PurchaseComplete(bool isSuccess, string responseData);

    public abstract void RequestRestoreValidation(BowlingKingCommon.COMMON_ERROR_CODE eErrorCode, string msg);

	public abstract void RequestValidation(bool bResult, string msg, bool bResotre = false);

    public abstract string GetCurrentRestoreProductID();
    //--------------------------------------------------------------------
    public virtual void ConsumePurchaseComplete(string strProductID)
    {

    }
    public virtual void ConsumePurchaseError(string strError)
    {
    }
    /// <summary>
    /// False here means no purchases are waiting to be validated again.
    /// </summary>
    public virtual bool IsValidationFaileData()
    {
        return false;
    }
    //--------------------------------------------------------------------
    public virtual void PurchaseDataSave(bool bRestore = false)
    {
    }
	
    //--------------------------------------------------------------------    
    protected virtual bool IsPurchaseData(string strPurchaseToken)
    {
        return true;
    }
    protected virtual void PurchaseDataLoad()
    {

    }
    protected virtual string MakeJson(bool bRestore = false)
    {
        return string.Empty;
    }
    /// <summary>
    /// Returning false keeps ConsumPurchase on the normal server-check path.
    /// </summary>
    protected virtual bool CheckRestorePurchase()
    {
        return false;
    }
    protected virtual void LoadJson(string json)
    {

    }
    public void OpenPurchaseErrorGuide()
    {
		// PurchaseDataSave does nothing unless a subclass overrides it. The flags are cleared
		// either way, so a new purchase can start.
		PurchaseDataSave();		//Fail 데이터 저장 Success, Fail 상황 모두 재시도
        m_isPlayPurchase = false;
        m_isPurcahseSave = false;
    }
    //--------------------------------------------------------------------
    public void ConsumPurchase(string uid, long param1, int nItemID, string strProductId)
    {
        // Marks a purchase as under way before any check, so an error or completion event must
        // follow to clear it.
        m_isPlayPurchase = true;
        m_uid = uid;
        m_nItemID = nItemID;
        m_strProductID = strProductId;
        m_param1 = param1;

        // When a pending restore was started instead, the server check is skipped and the
        // restore's completion is what gets reported.
        if (CheckRestorePurchase() == false)
        {
            m_bRestore = false;

			// The server's answer is expected through RequestConsumPurchase.
			BKNetwork.Instance.BuyCashStepCheckReqVer2(m_uid, m_nItemID, ShopInfoManager.Instance.IsPurchaseBonus(m_nItemID));
            is_first_purchase = false;
        }
    }

    //--------------------------------------------------------------------
    public void SetAwaitingVerificationData(string purchaseData, string signature)
    {
        // Captured from the store's verification event and used later to build the receipt JSON.
        m_strPurchaseData = purchaseData;
        m_strSignature = signature;
    }

	//--------------------------------------------------------------------
	public void SetTXIDAndSignData(string txId, string signData)
	{
		m_strTxID = txId;
		m_strSignData = signData;
	}
	//--------------------------------------------------------------------
	public void SetPaymentID(string paymentId)
	{
		m_strPaymentID = paymentId;
	}
    //--------------------------------------------------------------------
    public string SetTransactionReceipt { set { m_strTransactionReceipt = value; } }
	//--------------------------------------------------------------------
	public string TransactionID 
    { 
    	get { return m_strTransactionID; } 
    	set { m_strTransactionID = value; } 
    }	
    //--------------------------------------------------------------------
    public bool SettinginfoRestore { get { return m_isPlaySettinginfoRestore; } set { m_isPlaySettinginfoRestore = value; } }

    //--------------------------------------------------------------------
    public bool IsRestore { get { return m_bRestore; } }

    //--------------------------------------------------------------------
    public bool IsPlayPurchase { get { return m_isPlayPurchase; } }

    //--------------------------------------------------------------------
    public bool IsPurcahseSave { get { return m_isPurcahseSave; } }

    //--------------------------------------------------------------------
    public int ItemID { get { return m_nItemID; } }

    //--------------------------------------------------------------------
    public string ProductID { get { return m_strProductID; } }
    //--------------------------------------------------------------------
    public string RestoreProductID { get { return m_strRestoreProductID; } set { m_strRestoreProductID = value; } }

    //--------------------------------------------------------------------
    protected string PurchaseToken { get { return m_strPurchaseToken; } }
    //--------------------------------------------------------------------
    protected string GetPruchaseDataFilePath()
    {
        string strFileName = "PurcahseFaileData";
        // File under Application.temporaryCachePath.
        return Path.Combine(Application.temporaryCachePath, strFileName);
    }
    //--------------------------------------------------------------------
    protected abstract BraveRix.eStoreType GetStoreType();
    //--------------------------------------------------------------------
    protected abstract void OS_ConsumPurchase();
	//--------------------------------------------------------------------
	public void PurchaseError(int error_code = 1)
	{
		// Always reports failure with null response data; the error code defaults to 1.
		if (InAppManager.OnPurchaseCompleteEvent != null)
			InAppManager.OnPurchaseCompleteEvent(false, null, error_code);

		m_isPlayPurchase = false;
		m_isPurcahseSave = false;
	}
	
	//--------------------------------------------------------------------
	public void OnResultQueryInventoryEvent(bool bResult)
	{
		// One-shot callback: it runs at most once and is then cleared, so each later query needs a
		// new registration.
		if( InAppManager.OnQueryInventoryEvent != null )
		{
			InAppManager.OnQueryInventoryEvent(bResult);
			InAppManager.OnQueryInventoryEvent = null;
		}		
	}
	//--------------------------------------------------------------------
	public void RequestConsumPurchase(bool bResult, string msg, int i32ErrorCode = 1)
    {
        // msg carries the server's purchase token when bResult is true.
        Response_ConsumPurchase(bResult, msg, i32ErrorCode);
    }
    //--------------------------------------------------------------------
    protected void Response_Validation(bool bResult, string responseData)
    {
        PurchaseComplete(bResult, responseData);
    }

    //--------------------------------------------------------------------
    void Response_ConsumPurchase(bool bResult, string strPurchaseToken, int error_code = 1)
    {
        // On success the token is kept for the store call and the receipt. On failure the purchase
        // ends with the given error code.
        if (bResult)
        {
			m_strPurchaseToken = strPurchaseToken;				//구글용		
			OS_ConsumPurchase();
		}
        else
        {
            PurchaseError(error_code);
        }
    }
	
	//--------------------------------------------------------------------
	public void SetURL(string strStep, string strFinal)
	{
		dev_urlInappFinal = strFinal;
		dev_urlInappStep1 = strStep;
	}
    private static bool is_first_purchase = true;
}
