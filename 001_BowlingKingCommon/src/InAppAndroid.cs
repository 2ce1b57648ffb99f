/*
 * Handles Google Play in-app purchases through the Prime31 GoogleIAB plugin and keeps a table of
 * owned but unconsumed Google purchases, so they can be sent to the game server again as restores.
 * A normal purchase runs the base ConsumPurchase, then the server check, OS_ConsumPurchase,
 * ConsumProduct to send the receipt, and PurchaseComplete on the server reply. It ends with a
 * Google consume whose result arrives in ConsumePurchaseComplete or ConsumePurchaseError. A
 * restore runs CheckRestorePurchase, RestoreConsumProduct, RequestRestoreValidation and the same
 * consume callbacks, which tell the two flows apart by m_bRestore.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Collections.Generic;

public class InAppAndroid : InAppBase
{
    /// <summary>
    /// Pending entry currently being restored. It is set by CheckRestorePurchase or
    /// GetCurrentRestoreProductID and reset to null after its consume succeeds or fails.
    /// </summary>
    private PurchaseData m_curRestoreGoogleData = null;
    /// <summary>
    /// Error code reported with OnPurchaseCompleteEvent when a restore finishes.
    /// RequestRestoreValidation resets it to 1 and sets -88888 only for server errors it does not
    /// list.
    /// </summary>
    private int m_RestoreErrorCode = 1;

    /// <summary>
    /// Owned, unconsumed Google purchases keyed by product id. Filled from the inventory query and
    /// from purchases whose server step failed; during a restore an entry leaves when its consume
    /// completes or fails.
    /// </summary>
    private Dictionary<string, PurchaseData> m_dicRestoreGoogleData = new Dictionary<string, PurchaseData>();
    ///////////////////////////////////////////////////////////////////////////////////////////////
	public override void Init(string bundleId, string[] arryProduct)
	{
        m_bundleId = bundleId;
        // The query results come back through InAppListener's query handlers, which pass owned
        // purchases on to InAppManager.SetRestoreData.
        Prime31.GoogleIAB.init(appkey);
        m_strRestoreProductID = string.Empty;
        m_curRestoreGoogleData = null;
        // Clearing the one-shot callback first means a handler left over from earlier does not
        // receive this query's result.
        InAppManager.OnQueryInventoryEvent = null;
        Prime31.GoogleIAB.queryInventory(arryProduct);
    }

    //--------------------------------------------------------------------
    protected override bool CheckRestorePurchase()
    {
        // TryGetValue also sets m_curRestoreGoogleData, to the match or to null on a miss. A
        // pending purchase of the same product is restored instead of buying again, and returning
        // true makes ConsumPurchase skip its server check.
        if (m_dicRestoreGoogleData.TryGetValue(m_strProductID, out m_curRestoreGoogleData))
        {
            RestoreConsumProduct(m_uid, true);
            return true;
        }
        else
        {
            // With no match, any other pending entry is restored first. For example, buying A
            // while B is pending restores B, and the purchase of A is not started.
            if (string.IsNullOrEmpty(GetCurrentRestoreProductID()) == false)
            {
                RestoreConsumProduct(m_uid, true);
                return true;
            }
            return false;
        }
    }
    public override string GetCurrentRestoreProductID()
    {
        // Lazily picks the entry to restore, whichever the dictionary enumerator yields first. It
        // is cached in m_curRestoreGoogleData, so later calls return the same product until it is
        // cleared.
        if (m_curRestoreGoogleData == null)
        {
            if (m_dicRestoreGoogleData.Count > 0)
            {
                var itor = m_dicRestoreGoogleData.GetEnumerator();
                if (itor.MoveNext())
                {
                    if (itor.Current.Value != null)
                    {
                        m_curRestoreGoogleData = (PurchaseData)itor.Current.Value;
                        return m_curRestoreGoogleData.m_strProductID;
                    }
                    else
                        return string.Empty;
                }
                else
                    return string.Empty;
            }
            else
                return string.Empty;
        }
        else
        {
            return m_curRestoreGoogleData.m_strProductID;
        }
    }
    //--------------------------------------------------------------------
    public override void ConsumProduct(string TransactionReceipt = "")
    {
        // Marks the receipt as being sent to the server; PurchaseError and the consume callbacks
        // clear it again.
        m_isPurcahseSave = true;

        // Receipt JSON for server validation, built from the purchase data and signature captured
        // by SetAwaitingVerificationData.
        Dictionary<string, object> dic = new Dictionary<string, object>();

        dic.Add("PurchaseData", m_strPurchaseData);
        dic.Add("AppID", m_bundleId);
        dic.Add("ProductID", ProductID);
        dic.Add("Signature", m_strSignature);

        string strJson = MiniJSON.Json.Serialize(dic);

        // Marks this as a fresh purchase, so the later consume callbacks take their non-restore
        // branch.
        m_bRestore = false;

        m_strRestoreProductID = string.Empty;

        // The server reply is expected through RequestValidation, which leads on to
        // PurchaseComplete.
        BKNetwork.Instance.BuyCashStepApplyReq(m_uid, m_nItemID, (byte)GetStoreType(), m_strPurchaseToken, strJson, false);
    }

    //--------------------------------------------------------------------
    public override void RestoreConsumProduct(string uid, bool bAutoRestorePurchase = true)
    {
        // With no current entry nothing is sent and no error is raised, because && skips
        // IsPurchaseRestoreData. A failed check inside it has already raised PurchaseError.
        if (m_curRestoreGoogleData != null && IsPurchaseRestoreData())
        {
            // The item id comes from the shop table, not m_nItemID, so the item the user asked for
            // stays stored for a possible follow-up purchase.
            int itemId = ShopInfoManager.Instance.GetCashShopInfoFromProductID(m_curRestoreGoogleData.m_strProductID).id;

            Dictionary<string, object> dic = new Dictionary<string, object>();

            dic.Add("PurchaseData", m_curRestoreGoogleData.m_strPurchaseData);
            dic.Add("AppID", m_bundleId);
            dic.Add("ProductID", m_curRestoreGoogleData.m_strProductID);
            dic.Add("Signature", m_curRestoreGoogleData.m_strSignature);

            string strJson = MiniJSON.Json.Serialize(dic);

            // Routes the consume callbacks to the restore branch, which removes this entry from
            // the table.
            m_bRestore = true;

            m_strRestoreProductID = string.Empty;

            m_bAutoRestorePurchase = bAutoRestorePurchase;

            // The reply is expected through RequestRestoreValidation.
            BKNetwork.Instance.RestoreReceiptReq(itemId, (byte)GetStoreType(), m_curRestoreGoogleData.m_strPurchaseToken, strJson);
        }
    }
    //--------------------------------------------------------------------
    public override void PurchaseComplete(bool isSuccess, string responseData)
    {
        m_isSuccess = isSuccess;
        m_responseData = responseData;

        // On success the Google purchase is consumed and the flow ends in ConsumePurchaseComplete.
        // On failure it stays unconsumed, so it is kept in the restore table for a later retry.
        if (isSuccess)
            ConsumeProductGoogleIAB(m_strProductID);
        else
        {
            AddRestoreCurData();

            PurchaseError();
        }
    }
    public override void RequestRestoreValidation(BowlingKingCommon.COMMON_ERROR_CODE eErrorCode, string msg)
    {
        m_responseData = msg;

        // Reset so a code from an earlier restore does not carry into this one.
        m_RestoreErrorCode = 1;

        if (eErrorCode == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_SUCCESS)
        {
            m_isSuccess = true;

            if (m_curRestoreGoogleData != null)
            {
                ConsumeProductGoogleIAB(m_curRestoreGoogleData.m_strProductID);
            }
            else PurchaseError();
        }
        else
        {
            m_isSuccess = false;

            // Database or IAP-server connection failures leave the purchase unconsumed and in the
            // table, so it can be restored again later.
            if (eErrorCode == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_DB ||
                eErrorCode == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_CONNECT_IAP_SERVER)
            {
                PurchaseError();
            }
            else if (eErrorCode == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_PAYMENT_ALREADY_PAID)
            {
                // Already paid on the server: the purchase is consumed on Google anyway, and the
                // overlap flag lets ConsumePurchaseComplete go on with the user's own purchase.
                if (m_curRestoreGoogleData != null)
                    ConsumeProductGoogleIAB(m_curRestoreGoogleData.m_strProductID, true);
                else
                    PurchaseError();
            }
            else if (eErrorCode == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_PAYMENT_NOT_BONUS_PERIOD)
            {
                // Records the server time as the bonus end and reports error code 1 without
                // consuming, so the entry stays pending.
                ShopInfoManager.Instance.RePurchaseBonusEndTime = BKNetwork.Instance.ServerTime;
                PurchaseError(1);
            }
            else
            {
                // Any other error still consumes the purchase, and -88888 is reported once the
                // consume completes.
                m_RestoreErrorCode = -88888;
                if (m_curRestoreGoogleData != null)
                    ConsumeProductGoogleIAB(m_curRestoreGoogleData.m_strProductID);
                else
                    PurchaseError();
            }
        }
    }
    public override void RequestValidation(bool bResult, string msg, bool bResotre = false)
    {
        // The restore flag is ignored; the result reaches PurchaseComplete through the base
        // Response_Validation.
        Response_Validation(bResult, msg);
    }
    public override bool IsValidationFaileData()
    {
        // True while any purchase is still waiting in the restore table.
        return (m_dicRestoreGoogleData.Count > 0);
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    protected override bool IsPurchaseData(string strPurchaseToken)
    {
        // Each missing value raises PurchaseError before returning false, so callers need not
        // report the failure themselves.
        if (string.IsNullOrEmpty(strPurchaseToken))
        {
            PurchaseError();
            return false;
        }
        if (string.IsNullOrEmpty(m_strPurchaseData))
        {
            PurchaseError();
            return false;
        }
        if (string.IsNullOrEmpty(m_bundleId))
        {
            PurchaseError();
            return false;
        }
        if (string.IsNullOrEmpty(m_strProductID))
        {
            PurchaseError();
            return false;
        }

        if (string.IsNullOrEmpty(m_nItemID.ToString()))
        {
            PurchaseError();
            return false;
        }

        if (string.IsNullOrEmpty(m_strSignature))
        {
            PurchaseError();
            return false;
        }

        return true;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////////////////
    protected bool IsPurchaseRestoreData()
    {
        // Runs the IsPurchaseData checks on the restore entry, plus a check that the product
        // exists in the shop table. Each failure raises PurchaseError.
        if (m_curRestoreGoogleData == null)
        {
            PurchaseError();
            return false;
        }

        if (string.IsNullOrEmpty(m_curRestoreGoogleData.m_strPurchaseToken))
        {
            PurchaseError();
            return false;
        }
        if (string.IsNullOrEmpty(m_curRestoreGoogleData.m_strPurchaseData))
        {
            PurchaseError();
            return false;
        }
        if (string.IsNullOrEmpty(m_bundleId))
        {
            PurchaseError();
            return false;
        }
        if (string.IsNullOrEmpty(m_curRestoreGoogleData.m_strProductID))
        {
            PurchaseError();
            return false;
        }

        var data = ShopInfoManager.Instance.GetCashShopInfoFromProductID(m_curRestoreGoogleData.m_strProductID);
        if (data == null)
        {
            PurchaseError();
            return false;
        }
        else
        {
            int id = data.id;
            if (string.IsNullOrEmpty(id.ToString()))
            {
                PurchaseError();
                return false;
            }
        }

        if (string.IsNullOrEmpty(m_curRestoreGoogleData.m_strSignature))
        {
            PurchaseError();
            return false;
        }

        return true;
    }
    //--------------------------------------------------------------------
    protected override BraveRix.eStoreType GetStoreType()
    {
        return BraveRix.eStoreType.eStoreType_Android;
    }
    //--------------------------------------------------------------------
    protected override void OS_ConsumPurchase()
    {
        // The server token goes out as the developer payload, which is why SetRestoreData reads
        // developerPayload back as the purchase token.
        string payload = m_strPurchaseToken;
        Prime31.GoogleIAB.purchaseProduct(m_strProductID, payload);
    }

    public override void ConsumePurchaseComplete(string strProductID)
    {
        // Restore branch: the consumed entry is dropped from the table and cleared whether the
        // restore succeeded or not.
        if (m_bRestore)
        {
            if (m_curRestoreGoogleData != null)
            {
                if (m_isSuccess == true)
                {
                    // After a successful restore, the restored product becomes the current
                    // product. During the Title phase it is also published through
                    // RestoreProductID.
                    m_strProductID = m_curRestoreGoogleData.m_strProductID;

                    if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Title)
                    {
                        m_strRestoreProductID = m_curRestoreGoogleData.m_strProductID;
                    }
                }
                
                if (m_dicRestoreGoogleData.ContainsKey(m_curRestoreGoogleData.m_strProductID))
                    m_dicRestoreGoogleData.Remove(m_curRestoreGoogleData.m_strProductID);

                m_curRestoreGoogleData = null;
            }

			// Only the already-paid case sets the overlap flag; the user's own item (m_nItemID)
			// then gets a new server check instead of a completion event. m_strProductID still
			// holds the user's product here, because m_isSuccess is false on that path.
			if ( m_isPlayPurchase && m_bIsOverlapPurchase )
			{
				m_bRestore = false;
				
				BKNetwork.Instance.BuyCashStepCheckReqVer2(m_uid, m_nItemID, ShopInfoManager.Instance.IsPurchaseBonus(m_nItemID));
				is_first_purchase = false;
			}
			else 
			{
				// Reports the restore result with m_RestoreErrorCode (for example 1, or -88888
				// after an unlisted server error), then clears the purchase and restore flags.
				if (InAppManager.OnPurchaseCompleteEvent != null)
					InAppManager.OnPurchaseCompleteEvent(m_isSuccess, m_responseData, m_RestoreErrorCode);

				m_isPlayPurchase = false;
				m_isPurcahseSave = false;

				m_bRestore = false;
			}
		}
		else 
		{
			// A fresh purchase reports its result with error code 1.
			if (InAppManager.OnPurchaseCompleteEvent != null)
				InAppManager.OnPurchaseCompleteEvent(m_isSuccess, m_responseData, 1);

			m_isPlayPurchase = false;
			m_isPurcahseSave = false;
		}
    }

    public override void ConsumePurchaseError(string strError)
    {
        // A failed consume during a restore drops that entry. During a fresh purchase the purchase
        // is kept for a later restore. Both paths report -99999.
        if (m_bRestore)
        {
            if (m_curRestoreGoogleData != null)
            {
                if (m_dicRestoreGoogleData.ContainsKey(m_curRestoreGoogleData.m_strProductID))
                    m_dicRestoreGoogleData.Remove(m_curRestoreGoogleData.m_strProductID);

                m_curRestoreGoogleData = null;
            }
        }
        else
        {
            AddRestoreCurData();
        }

        PurchaseError(-99999);
    }

    public void SetRestoreData(List<Prime31.GooglePurchase> listPurchases)
    {
        // Rebuilt from scratch on each inventory result; null, as sent after a failed query,
        // leaves the table empty.
        m_dicRestoreGoogleData.Clear();
        if (listPurchases != null)
        {
            for (int i = 0; i < listPurchases.Count; ++i)
            {
                PurchaseData data = new PurchaseData();
                data.m_strProductID = listPurchases[i].productId;
                data.m_strPurchaseData = listPurchases[i].originalJson;
                // developerPayload carries the server token that OS_ConsumPurchase passed in.
                data.m_strPurchaseToken = listPurchases[i].developerPayload;
                data.m_strSignature = listPurchases[i].signature;

                m_dicRestoreGoogleData.Add(data.m_strProductID, data);
            }
        }
    }

    public void CancelPurchase()
    {
        // Starts the Google purchase flow again for the current product and stored token.
        OS_ConsumPurchase();
    }

    public void GoogleQueryInventory(string[] skus)
    {
        // Results arrive through InAppListener's query handlers.
        Prime31.GoogleIAB.queryInventory(skus);
    }

    public void AddRestoreCurData()
    {
        // An existing entry for the product is kept, not overwritten.
        if (m_dicRestoreGoogleData.ContainsKey(m_strProductID) == false)
        {
            PurchaseData data = new PurchaseData();
            data.m_strProductID = m_strProductID;
            data.m_strPurchaseData = m_strPurchaseData;
            data.m_strPurchaseToken = m_strPurchaseToken;
            data.m_strSignature = m_strSignature;

            m_dicRestoreGoogleData.Add(data.m_strProductID, data);
        }
    }

	//--------------------------------------------------------------------
	private void ConsumeProductGoogleIAB(string strProductId, bool bIsOverlapPurchase = false)
	{
		// Stored for ConsumePurchaseComplete, which reads it once Google reports the consume
		// result.
		m_bIsOverlapPurchase = bIsOverlapPurchase;

		Prime31.GoogleIAB.consumeProduct(strProductId);
	}

    private static bool is_first_purchase = true;

    /// <summary>
    /// Snapshot of one Google purchase with what server validation needs; every field defaults to
    /// an empty string.
    /// </summary>
    public class PurchaseData
    {
        public string m_strProductID = string.Empty;
        public string m_strPurchaseData = string.Empty;
        public string m_strSignature = string.Empty;
        public string m_strPurchaseToken = string.Empty;
    }
}
