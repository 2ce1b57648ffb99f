/*
 * Maps two groups of web error codes from BowlingKingWebCommon.eWebErrorCode into local enums, and
 * keeps a shared counter that GetErrorString turns into a run of dots.
 */
using UnityEngine;

public class ErrorManager : MonoBehaviour {
    
    /// <summary>
    /// Web API answers (errorCode of the BKApi callbacks), as BowlingKingWebCommon.eWebErrorCode.
    /// </summary>
    public enum WebServer
    {
        UnexpectedError = (int)BowlingKingWebCommon.eWebErrorCode.eWebErrorCode_Failed_Unknown,
        Abuse = (int)BowlingKingWebCommon.eWebErrorCode.eWebErrorCode_Failed_HavePenalty,
    }

    public enum GameWebServer
    {
        Version = (int)BowlingKingWebCommon.eWebErrorCode.eWebErrorCode_Failed_LowClientVersion,
        ServerClosed = (int)BowlingKingWebCommon.eWebErrorCode.eWebErrorCode_Falied_EmptyEnableGameServer,
    }

    static ErrorManager s_instance;
    public static ErrorManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ErrorManager();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Static, so all ErrorManager objects share this one value.
    /// </summary>
    static int m_error_state;

    public void SetErrorState(int num)
    {
        // Negative numbers are ignored, so the value never drops below 0.
        if (num >= 0)
        {
            m_error_state = num;
        }
    }

    public string GetErrorString()
    {
        string str_error = string.Empty;
        // One dot per count; for example, a state of 3 gives "...", and 0 gives an empty string.
        for (int i = 0; i < m_error_state; ++i)
        {
            str_error += ".";
        }
        return str_error;
    }


}
