/*
 * Keeps a push registration id in PlayerPrefs and registers it with a server. Awake makes the
 * component persistent and sets it as the static instance. Registeration stores an incoming id.
 * Setup, called later with a user id and URL, builds a JSON body and posts it in the RequestGCM
 * coroutine. The server's reply either sets the IosDeviceToken flag or removes the stored id.
 * Setup does nothing until Awake has run and an id is saved.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class GCMManager : MonoBehaviour {
	public GCMManager() {
		
	}
	
	private static GCMManager m_instance;
	
	private string app_id;
	
	private void Awake() {
		DontDestroyOnLoad(this);
		name = "GCMManager";
		
		m_instance = this;

		if(string.IsNullOrEmpty(this.app_id))
		{
			int app_id = 8;
			this.app_id = app_id.ToString();
		}
	}
	
	// Use this for initialization
	private void Start () {
	}
	
	/// <summary>
	/// GcmPlugin passes tokens here by name with SendMessage, which reaches this method only when
	/// both components are on the same GameObject.
	/// </summary>
	private void Registeration(string RegisterId) {
		SaveRegisterId = RegisterId;		
	}
	
	private void SetGCMRegisteration(string uid, string serverURL)
	{
		if (string.IsNullOrEmpty(SaveRegisterId)) {
			return ;
		}

		var dicData = new Dictionary<string, object>();
		string registerId = SaveRegisterId;

        dicData.Add("Version", "v1.50.8");
		dicData.Add("gameCode", BowlingKingCommon.TS_API.strGoogleGameCode);
		dicData.Add("guid", uid);
		dicData.Add("pushId", registerId);
		dicData.Add("languageCode", BraveRix.GalnevexServerLanguageCode.ConvertToLanguageCode((int)Application.systemLanguage));
		dicData.Add("GMT", AccountManager.Instance.GMT);

		string message = MiniJSON.Json.Serialize(dicData);
		
		StartCoroutine(RequestGCM(message, BowlingKingCommon.TS_API.strGoogleSecreatKey, serverURL));
	}
	
	private IEnumerator RequestGCM(string msg, string secretKey, string serverURL) 
        {
            WWWForm form = new WWWForm();
            // Only the data field goes through BKPacketEncryptor; the reply is passed through
            // BKPacketEncryptor.Decrypt before MiniJSON parses it.
            form.AddField("data", BowlingKingWebCommon.BKPacketEncryptor.Encrypt(msg));
            form.AddField("secretKey", secretKey);

            WWW www = new WWW(serverURL, form);
            yield return www;

            if (www.error == null) {

                string result = BowlingKingWebCommon.BKPacketEncryptor.Decrypt(www.text);

                Dictionary<string, object> res = (Dictionary<string, object>)MiniJSON.Json.Deserialize(result);

                if (res == null) {
			IsDeviceTokenIos = false;
                    PlayerPrefs.DeleteKey("SaveRegisterId");
                    yield break;
                }

                // A result of 0 counts as success. Any other code, an unparseable reply or a
                // network error deletes the saved id, so later Setup calls skip the request until
                // a new id is stored.
                int resultCode = System.Convert.ToInt32(res["result"]); // return Code

                // 성공
                if (resultCode == 0) {
			IsDeviceTokenIos = true;
                    yield break;
                }
                else {
			IsDeviceTokenIos = false;
                    PlayerPrefs.DeleteKey("SaveRegisterId");
                    yield break;
                }
            }
            else {
                PlayerPrefs.DeleteKey("SaveRegisterId");
		IsDeviceTokenIos = false;
            }
	}
	
	public bool IsDeviceTokenIos
	{
		get
		{
			if( PlayerPrefs.GetInt("IosDeviceToken", 0) == 1 )
			{
				return true;
			}
			return false;
		}
		
		// Only true is written; assigning false leaves a stored 1 in place.
		set
		{
			if( value )
			{
				PlayerPrefs.SetInt("IosDeviceToken", 1);
			}
		}
	}

	public static string SaveRegisterId
	{
		get
		{
			return PlayerPrefs.GetString("SaveRegisterId");
		}
		
		set
		{
			PlayerPrefs.SetString("SaveRegisterId", value);
		}
	}
	
	public static void Setup(string uid, string serverURL)
	{
		if(m_instance == null) return ;
		
		m_instance.SetGCMRegisteration(uid, serverURL);
	}
}
