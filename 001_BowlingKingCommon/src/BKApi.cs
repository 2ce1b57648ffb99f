/*
 * Sends requests to the web API server and reports each reply through one callback. Each public
 * request method puts its fields in a dictionary and hands it to Send, which turns it into JSON,
 * encrypts it into one form field and starts the Request coroutine on this object. Request checks
 * the WWW every frame against the timeout, then decrypts and parses the reply and decides success
 * from its error code. The base URL is read from a resource text on first use and can be replaced
 * with SetBaseUrl. The instance lives on a GameObject kept across scene loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;
using BowlingKingWebCommon;

/// <summary>
/// 웹 API 서버 클라이언트.
/// 요청: BaseUrl + API 이름(VersionCheck, CheckUserType, Registration, Login, LoginFacebook, SwitchAccount,
/// PromotionEvent)으로 POST 하고, 폼 필드 "data" 에 BKPacketKey 키 이름의 JSON 을 BKPacketEncryptor 로 암호화해 싣는다.
/// 응답: 본문은 같은 방식으로 암호화된 JSON 이고 "ErrorCode" 가 eWebErrorCode_Common_Successed(1) 일 때만 성공이다.
/// 콜백은 (성공 여부, ErrorCode, 복호화한 JSON). 통신 실패, 읽을 수 없는 응답, 시간 초과(WWWManager._cfTimeOutMaxTime)는
/// ErrorCode eWebErrorCode_Invalid(0) 의 실패로 알린다. 첫 BaseUrl 은 설정 Resources "Settings/WebApiUrl" 에서 읽는다.
/// </summary>
public class BKApi : MonoBehaviour
{
	/// <summary>
	/// isSuccess is true only when the reply's ErrorCode equals the success code. responseData is
	/// the decrypted JSON on success and on a server error code; otherwise it is the text
	/// "timeout", the WWW error or the raw reply body.
	/// </summary>
	public delegate void ResponseDelegate(bool isSuccess, int errorCode, string responseData);

	public const string DataField		= "data";
	public const string ErrorCodeKey	= "ErrorCode";
	public const string UIDKey			= "UID";

	private const string settingWebApiUrl = "Settings/WebApiUrl";

	static BKApi s_instance;
	public static BKApi Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject obj = new GameObject("BKApi");
				DontDestroyOnLoad(obj);
				s_instance = obj.AddComponent<BKApi>();
			}
			return s_instance;
		}
	}

	private string m_baseUrl = null;

	public string BaseUrl
	{
		get
		{
			if (m_baseUrl == null)
			{
				TextAsset ta = Resources.Load(settingWebApiUrl) as TextAsset;
				// A missing resource gives an empty string rather than null, so the load is tried
				// only once, and requests then go to the bare API name.
				m_baseUrl = (ta != null) ? ta.text.Trim() : string.Empty;
			}
			return m_baseUrl;
		}
	}

	/// <summary>
	/// Passing null makes the next BaseUrl read load the resource again.
	/// </summary>
	public void SetBaseUrl(string url)
	{
		m_baseUrl = url;
	}

	/// <summary>
	/// 진행 중인 요청을 모두 버린다. 버린 요청의 콜백은 불리지 않는다.
	/// </summary>
	public void StopAll()
	{
		StopAllCoroutines();
	}

	//------------------------------------------------------

	public void VersionCheck(int webVersion, Dictionary<byte, int> resourceVersionDic, string uid, ResponseDelegate callback)
	{
		Dictionary<string, object> resourceVersion = new Dictionary<string, object>();
		foreach (KeyValuePair<byte, int> pair in resourceVersionDic)
		{
			// Byte keys become decimal strings because JSON object keys must be strings; for
			// example key 3 with version 12 is sent as "3": 12.
			resourceVersion.Add(pair.Key.ToString(), pair.Value);
		}

		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(UIDKey, uid);
		data.Add(BKPacketKey.MajorV, webVersion);
		data.Add("resourceversion", resourceVersion);
		Send("VersionCheck", data, callback);
	}

	public void CheckUserType(string uid, ResponseDelegate callback)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(UIDKey, uid);
		Send("CheckUserType", data, callback);
	}

	public void Registration(string param, ResponseDelegate callback)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(BKPacketKey.FreeParam1, param);
		Send("Registration", data, callback);
	}

	public void Login(string uid, string param, ResponseDelegate callback)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(UIDKey, uid);
		data.Add(BKPacketKey.FreeParam1, param);
		Send("Login", data, callback);
	}

	public void LoginFacebook(string uid, string facebookID, string facebookName, string facebookEmail, ResponseDelegate callback)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(UIDKey, uid);
		data.Add(BKPacketKey.FacebookUID, facebookID);
		data.Add(BKPacketKey.NickName, facebookName);
		data.Add(BKPacketKey.EMailAddress, facebookEmail);
		Send("LoginFacebook", data, callback);
	}

	/// <summary>
	/// isOverWrite: 이전 계정 덮어쓰기를 확인했는지 (BKPacketKey.IsOverWriteBeforeAccount).
	/// </summary>
	public void SwitchAccount(bool isOverWrite, string uid, string facebookID, string facebookName, ResponseDelegate callback, byte switchType)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(UIDKey, uid);
		data.Add(BKPacketKey.FacebookUID, facebookID);
		data.Add(BKPacketKey.NickName, facebookName);
		data.Add(BKPacketKey.IsOverWriteBeforeAccount, isOverWrite);
		data.Add(BKPacketKey.AccountSwitchType, switchType);
		Send("SwitchAccount", data, callback);
	}

	public void PromotionEvent(BraveRix.CPM_EventRequest request, ResponseDelegate callback)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add("EventType", (int)request.EventType);
		data.Add(UIDKey, request.UID);
		data.Add("Value", request.Value);
		Send("PromotionEvent", data, callback);
	}

	//------------------------------------------------------

	private void Send(string api, Dictionary<string, object> data, ResponseDelegate callback)
	{
		WWWForm form = new WWWForm();
		form.AddField(DataField, BKPacketEncryptor.Encrypt(Json.Serialize(data)));

		// The base URL and the API name are joined with no separator, so the base URL has to end
		// with its own trailing slash.
		StartCoroutine(Request(new WWW(BaseUrl + api, form), callback));
	}

	private IEnumerator Request(WWW www, ResponseDelegate callback)
	{
		float startTime = Time.realtimeSinceStartup;
		while (!www.isDone)
		{
			// realtimeSinceStartup keeps counting while Time.timeScale is zero, so a paused game
			// still times out.
			if (Time.realtimeSinceStartup - startTime > WWWManager._cfTimeOutMaxTime)
			{
				callback(false, (int)eWebErrorCode.eWebErrorCode_Invalid, "timeout");
				yield break;
			}
			yield return null;
		}

		if (!string.IsNullOrEmpty(www.error))
		{
			callback(false, (int)eWebErrorCode.eWebErrorCode_Invalid, www.error);
			yield break;
		}

		// 응답 복호화 (python 서버에서 base64 로 인코딩)
		string responseData = null;
		// A failed decrypt is swallowed and leaves responseData null. MiniJSON parses null to
		// null, so the reply is then reported below as unreadable, with the raw body.
		try
		{
			responseData = BKPacketEncryptor.Decrypt(www.text);
		}
		catch (Exception)
		{
		}

		Dictionary<string, object> json = Json.Deserialize(responseData) as Dictionary<string, object>;
		if (json == null || !json.ContainsKey(ErrorCodeKey))
		{
			callback(false, (int)eWebErrorCode.eWebErrorCode_Invalid, www.text);
			yield break;
		}

		// Convert.ToInt32 accepts the long or double that MiniJSON returns for a JSON number.
		int errorCode = Convert.ToInt32(json[ErrorCodeKey]);
		callback(errorCode == (int)eWebErrorCode.eWebErrorCode_Common_Successed, errorCode, responseData);
	}
}
