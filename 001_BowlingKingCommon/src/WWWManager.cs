using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// URL 다운로드 관리. 같은 키(MakePrivateKey)의 다운로드는 하나만 돌고, 기다리는 콜백은 모두 함께 불린다.
/// _cfTimeOutMaxTime 초 안에 끝나지 않으면 isTimeOut 을 켜고 실패로 콜백한다. isCache 로 받은 성공 결과는
/// 다음 요청에 바로 돌려준다 (isForce 면 다시 받는다). 멈춘 다운로드의 콜백은 불리지 않는다.
/// </summary>
public class WWWManager : MonoBehaviour
{
	public delegate void CallbackLoadComplete(WWWObject wwwObject);

	public class WWWObject
	{
		public string				wwwPath;
		public string				key;
		public WWW					www;
		public bool					isCache;
		public bool					isTimeOut;
		public bool					isStop;
		public CallbackLoadComplete	callback;

		private Texture2D			m_texture;

		/// <summary>
		/// 받은 이미지. 엔진 대역은 이미지를 풀지 않으므로 빈 텍스처가 그 자리를 맡는다.
		/// </summary>
		public Texture2D Texture
		{
			get
			{
				if (m_texture == null && IsSuccessWWWObject(this))
				{
					m_texture = new Texture2D(2, 2);
					m_texture.name = wwwPath;
				}
				return m_texture;
			}
		}
	}

	// WWW 타임 아웃 시간(초). PhaseTitle 이 Localization "TimeOutMaxTime" 으로 바꾼다.
	public static float _cfTimeOutMaxTime = 10.0f;

	static WWWManager s_instance;
	public static WWWManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject obj = new GameObject("WWWManager");
				DontDestroyOnLoad(obj);
				s_instance = obj.AddComponent<WWWManager>();
			}
			return s_instance;
		}
	}

	private Dictionary<string, WWWObject> m_dicLoading	= new Dictionary<string, WWWObject>();
	private Dictionary<string, WWWObject> m_dicCache	= new Dictionary<string, WWWObject>();

	public static string MakePrivateKey(string url)
	{
		return (url == null) ? string.Empty : url;
	}

	public static bool IsSuccessWWWObject(WWWObject wwwObject)
	{
		return wwwObject != null && !wwwObject.isTimeOut && !wwwObject.isStop && wwwObject.www != null && wwwObject.www.isDone && string.IsNullOrEmpty(wwwObject.www.error);
	}

	public void LoadWWWAsync(string url, CallbackLoadComplete callback)
	{
		LoadWWWAsync(url, false, false, callback);
	}

	public void LoadWWWAsync(string url, bool isCache, bool isForce, CallbackLoadComplete callback)
	{
		string key = MakePrivateKey(url);

		WWWObject wwwObject;
		if (isCache && !isForce && m_dicCache.TryGetValue(key, out wwwObject))
		{
			if (callback != null)
				callback(wwwObject);
			return;
		}

		if (m_dicLoading.TryGetValue(key, out wwwObject))
		{
			wwwObject.callback += callback;
			wwwObject.isCache |= isCache;
			return;
		}

		wwwObject = new WWWObject();
		wwwObject.wwwPath	= url;
		wwwObject.key		= key;
		wwwObject.isCache	= isCache;
		wwwObject.callback	= callback;
		wwwObject.www		= new WWW(url);
		m_dicLoading.Add(key, wwwObject);

		StartCoroutine(Load(wwwObject));
	}

	private IEnumerator Load(WWWObject wwwObject)
	{
		float startTime = Time.realtimeSinceStartup;
		while (!wwwObject.www.isDone)
		{
			if (wwwObject.isStop)
				yield break;

			if (Time.realtimeSinceStartup - startTime > _cfTimeOutMaxTime)
			{
				wwwObject.isTimeOut = true;
				break;
			}
			yield return null;
		}

		if (wwwObject.isStop)
			yield break;

		// 콜백이 같은 주소를 다시 요청할 수 있으므로 목록에서 먼저 뺀다.
		m_dicLoading.Remove(wwwObject.key);

		if (wwwObject.isCache && IsSuccessWWWObject(wwwObject))
			m_dicCache[wwwObject.key] = wwwObject;

		if (wwwObject.callback != null)
			wwwObject.callback(wwwObject);
	}

	public void StopWWW(string key)
	{
		WWWObject wwwObject;
		if (key != null && m_dicLoading.TryGetValue(key, out wwwObject))
		{
			wwwObject.isStop = true;
			m_dicLoading.Remove(key);
		}
	}

	/// <summary>
	/// 진행 중인 다운로드를 모두 멈춘다. isClearCache 면 캐시해 둔 결과도 버린다.
	/// </summary>
	public void StopAllLoadWWW(bool isClearCache)
	{
		foreach (WWWObject wwwObject in m_dicLoading.Values)
		{
			wwwObject.isStop = true;
		}
		m_dicLoading.Clear();

		if (isClearCache)
			m_dicCache.Clear();
	}
}
