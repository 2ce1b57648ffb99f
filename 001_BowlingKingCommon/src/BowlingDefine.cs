using UnityEngine;

public class BowlingDefine
{
    /// <summary>
    /// Static rather than const, so this can change at run time; the const limits below are fixed
    /// at compile time.
    /// </summary>
    public static int defaultPinCount = 10;

    public static float powerupBallMass = 2.0f;

    public static float defaultBallScale = 1f;
    /// <summary>
    /// 1.5 against the default 1 makes the ball half again as large.
    /// </summary>
    public static float sizeupBallScale = 1.5f;

    public static float defaultJackpotKingScale = 1.5f;
    /// <summary>
    /// Jackpot King starts at 1.5 and size-up takes it to 2.5, about 1.67 times its default.
    /// </summary>
    public static float sizeupJackpotKingScale = 2.5f;

    public const float ballMinimumSpeed = 1.5f; ///< 공속도 체크
    public const float nextRoundTimeDelay = 2.2f; ///< 핀 체크후 다음 라운드까지 딜레이

    /// <summary>
    /// Quick fire waits 0.5 s after the pin check instead of 2.2 s, moving on 1.7 s sooner.
    /// </summary>
    public const float nextRoundTimeDelayForQuickFire = 0.5f; ///< 핀 체크후 다음 라운드까지 딜레이(퀵파이어에서만 변수 추가)

    public const int maxFrame = 10;  ///< 한 투구당 최대 라운드
    public const int QuickfireThrowCount = 1;    ///< 상대 소켓체크 오래 걸림으로 1번만  던지고 넘어간다.
    public const int throwCount = 2;
    public const int SagaThrowCount = 1;
    /// <summary>
    /// One more than throwCount: 2 regular throws plus one extra on the last throw.
    /// </summary>
    public const int maxRoundThrowCount = 3; // 소메로에서 마지막 투구에 한번더 던짐

    public static Vector3 default_questionbox_position = new Vector3(0, 0, -15.0f);

    #region // constants
    public const float disableMinusHurdleTime = 50.0f;   ///< 50초전까지 마이너스 장애물 보이지 않음.
    public const float tiltForce = 10;
    public static int[] gameresult_chat_msg_numbers = { 10, 12, 15, 16, 19, 20, 22, 23, 26, 27, 28, 30, 31, 8, 9 };
#endregion 


#region network constant

    public const int networkUpdateRate = 5;
    /// <summary>
    /// 0.2 s between sends is 5 sends per second; the waiting rate below halves the period, giving
    /// 10 per second.
    /// </summary>
    public const float networkUpdateRateRealTime = 0.2f;    ///< 게임중에...참가정보 5개 보내는 주기
    public const float networkUpdateRateJumpRealTime = 0.1f;    ///< 대기중에...참가정보 5개 보내는 주기
    public const float networkUpdateStopAndGoCheckTime = 0.3f;  ///< 대기중에...참가정보 이동 체크 주기

    public const float networkViewStartRate = 1.2f;   ///< 업뎃 비율

    public const int networkChatCount = 36;
    public const float defaultChatTime = 4.0f;
    public const float notifyChatTime = 100.0f;
#endregion

    #region // etc
    public const int tutorialPlayCount = 1;  ///< 투토리얼(보스융단공격짤) 한번만 등장

    public const int latestGameCount = 5;  // 추천 볼링장 등록 게임 카운트
    
    // Admob & runtimeSetting
    public const int admob_fullbanner_startgame_dailycount = 1;
    public const int admob_fullbanner_startgame_limitlevel = 3;
    public const int admob_fullbanner_startgame_playcount = 1;
    public const int admob_fullbanner_exitgame_count = 5;
    public const int admob_fullbanner_exitgame_limitlevel = 5;
    public const float requestOnlineFriendStageInfoDelayTime = 300.0f;

    public const int nonbu_limitlevel = 3;
    public const int nonbu_limitplaycount = 3;

    public const int packageoffer_limitlevel = 5;
    public const int packageoffer_limitplaycount = 5;

    public const int singleplay_tutorial_playcount = 3;
    
    public const float hurryup_tutorial_start_remaintime = 2.0f;
    public const string hurryup_tutorial_text = "Game_Chat_29";

    public const int autoslot_playcount = 10;
    
    public const string adfree_productid = "com.valredor.bowlingking.adfree";

    #endregion
    public const float user_ping_time = 2.0f;  // 2초마다 핑을 갱신함.
    public const int good_ping = 100;
    public const int bad_ping = 600;

    public const float strike_character_unVisibleTime = 2.0f;
    public const float ball_unVisibleTime = 1.0f;
    public const float characater_unVisibleTime = 1.1f ;

    public const float StrikeandSpareTime = 2.0f; // 스트라이크 스페어시 볼 없애는 시간
}
