using UnityEngine;

/// <summary>
/// Static shortcut. The first call creates the manager through instance.
/// </summary>
public class LocalMgr {
	public static string Get (string strKey, params object[] args)
  {
    return NGUILocalizationManager.instance.Get(strKey, args);
  }

  /// <summary>
  /// 문자열 키에 해당하는 값 가져오기
  /// </summary>
  public static string Get (string strKey)
  {
    return NGUILocalizationManager.instance.Get(strKey);
  }
}
