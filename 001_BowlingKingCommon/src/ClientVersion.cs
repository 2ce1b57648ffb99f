using UnityEngine;

/// <summary> 클라이언트 버전 </summary>
public class ClientVersion : MonoBehaviour {

    /// <summary> 서버가 인식하지 못하는 클라이언트 버전 </summary>
    public const string target_Version = "1.50.8"; //  텍스트 아님

    // 게임 빌드 버전 정보
    public const string app_bundleVersion = "v1.50.8"; //  텍스트 아님 (실제로 게임의 빌드넘버, 이 이상인지 체크한다음 팝업에 바로 띄울때 사용)

    // WebServerVersion (서버와 통신)
    private const int webServerVersion = 10019; //  텍스트 아님 (게임서버, 에셋서버, 이 이상인지 체크한다음 팝업에 바로 띄울때 사용)

    // Real 버전
    public const int ResReviewVersion = 71; //  텍스트 아님    
    public const int ResRealVersion = 228; //  텍스트 아님                
    public const int ResDevVersion = 0;    

    ////------------------------------------------------------------------------------
    //  웹 서버 버전
    public static int WebServerVersion
    {
        get { return webServerVersion; }
    }
    //  클라이언트 업데이트 버전
    public static string ClientVersionText
    {
        // With 10019 this gives "10019.R".
        get { return WebServerVersion + ".R"; }
    }
    //  앱 번들 버전
    public static string AppBundleVersionText
    {
        // Gives "v1.50.8.R".
        get { return app_bundleVersion + ".R"; }
    }
    //  앱 스토어 버전
    public static string AppServerText
    {
        get
        {
            // In "v1.50.8" the last dot is at index 5, so this returns "8". With no dot,
            // LastIndexOf gives -1 and the whole string is returned.
            int index = app_bundleVersion.LastIndexOf('.');
            if( index < app_bundleVersion.Length )
            {
                return app_bundleVersion.Substring(index + 1);
            }
            return "XX";
        }
    }
}
