using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class BowlingCaster : MonoBehaviour
{
    [System.Serializable]
    public class VoiceInfo
    {
        public VoicePriority priority = VoicePriority.PriorityNormal;
        public int hoorayPercent = 0;
        public AudioClip[] audioClips;
    }

    [System.Serializable]
    public class VoiceVolume
    {
        public AudioClip[] audioClips;
        public float volume = 1.0f;
    }

    public enum VoicePriority
    {
        PlayOnlyNoVoice = -2,

        PriorityLow = -1,
        PriorityNormal,     ///< 기본
        PriorityHigh,       ///< 이전 보이스 지우고 재생

        PlayNow = 2,        ///< 무조건 재생
    }

    #region // Work
    const float checkPinDelay = 0.5f;    ///< 캐릭터 투구모션 이슈로 선수 딜레이시간을 준다.
    const int scoreHighLowTerm = 20;

    bool m_isPlaying = false;
    float m_fExtraRoundCount = 0;
    int m_playRoundCount = 0;
    bool m_isRoll = false;
    bool m_isProcessedBall = false;
    float m_pinCheckTime = 0;
    int m_myScore = 0;
    int m_rivalScore = 0;
    BowlingPlayer m_myBowlingPlayer = null;
    BowlingPlayer m_rivalBowlingPlayer = null;

    // play audio
    AudioSource m_currentPlayAudioSource = null;
    AudioClip m_currentPlayAudioClip = null;

    HashSet<string> m_QuickfireSkipSound = new HashSet<string>();
    System.Collections.Generic.Queue<AudioClip> m_qPlayAudioClips = new System.Collections.Generic.Queue<AudioClip>();
    LinkedList<VoiceInfo> m_playList = new LinkedList<VoiceInfo>();
    Dictionary<AudioClip, float> m_dictVolume = new Dictionary<AudioClip, float>();
    #endregion

    #region // Editor
    public VoiceInfo playGameVoiceInfo;
    public VoiceInfo playFrameWithLowScoreWin;
    public VoiceInfo playFrameWithHighScoreWin;
    public VoiceInfo playFrameWithLowScoreLose;

    public VoiceInfo[] playPinCheckStrike;
    public VoiceInfo playPinCheckPinHit1to3;
    public VoiceInfo playPinCheckPinHit4to6;
    public VoiceInfo playPinCheckPinHit7to9;
    public VoiceInfo playPinCheckSpare;
    public VoiceInfo playPinCheckSpareFail;

    public VoiceInfo playScoreTurnUp;
    public VoiceInfo playScoreTurnDown;
    public VoiceInfo playGutter;
    public VoiceInfo playItem;

    public VoiceInfo rollBallFirst;
    public VoiceInfo rollBall;
    public VoiceInfo result;
    public VoiceInfo resultWin;
    public VoiceInfo resultLose;
    public VoiceInfo resultDraw;

    public VoiceInfo rivalPinCheckStrike;
    public VoiceInfo rivalPinCheckSpare;
    public VoiceInfo rivalPinCheckGutter;

    public AudioClip spareBravoAudioClip;

    public AudioClip[] strikeBravoAudioClips;
    public AudioClip[] hoorays;

    public VoiceVolume[] voiceVolumes;



    // for BGM
    public AudioClip bgmIngameAudioClip;
    public AudioClip[] bgmStrikeandSpareAudioClip;

    #endregion

    #region // properties
    public BowlingBall bowlingBall
    {
        get { return PrefabManager.Instance.bowlingBall; }
    }

    public BowlingPins bowlingPins
    {
        get { return PrefabManager.Instance.bowlingPins; }
    }

    #endregion

    #region // Unity Framework

    void Awake()
    {
        BKNetwork.Instance.AddUseItemAck(OnUseItemAck);
        BKNetwork.Instance.AddUseSkillAck(OnUseSkillAck);

        foreach (VoiceVolume vv in voiceVolumes)
        {
            foreach (AudioClip ac in vv.audioClips)
            {
                m_dictVolume.Add( ac, vv.volume);
            }
        }

        SetSkipList();
    }

    void SetSkipList()
    {
        m_QuickfireSkipSound.Clear();

        // 스트라이크 보이스중 한템포 빠른게 있음
        m_QuickfireSkipSound.Add("BK_V041");
        m_QuickfireSkipSound.Add("BK_V042");
        m_QuickfireSkipSound.Add("BK_V046");
        m_QuickfireSkipSound.Add("BK_V047");
        m_QuickfireSkipSound.Add("BK_V049");
        m_QuickfireSkipSound.Add("BK_V050");
        m_QuickfireSkipSound.Add("BK_V051");
        m_QuickfireSkipSound.Add("BK_V054");
        m_QuickfireSkipSound.Add("BK_V061");
        m_QuickfireSkipSound.Add("BK_V065");
        m_QuickfireSkipSound.Add("BK_V068");
        m_QuickfireSkipSound.Add("BK_V069");
        m_QuickfireSkipSound.Add("BK_V080");
        m_QuickfireSkipSound.Add("BK_V081");
        m_QuickfireSkipSound.Add("BK_V082");
    }

    void Update()
    {
        // 시작과 끝 체크
        if (m_isPlaying != BowlingGameSystem.Instance.IsPlaying)
        {
            if (BowlingGameSystem.Instance.IsPlaying)
            {
                PlayGame();
            }
            else
            {
                PlayResult();
            }
            
            m_isPlaying = BowlingGameSystem.Instance.IsPlaying;
        }

        // 게임중 들어오기
        if( m_isPlaying == true )
        {
            if(BowlingGameSystem.Instance.IsExtraRound)
            {
                UpdateExtraPlay();
            }
            else
            {
                UpdatePlay();
                UpdateScore();
            }
        }

        // 재생중인 음성 관리
        UpdatePlayingAudio();

        // 재생중인 음성없고 리스트에 있으면 다음 재생
        UpdatePlayList();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("ball"))
        {
            ProcessedBall();
        }
    }

    void UpdatePlay()
    {
        if (m_playRoundCount != BowlingGameSystem.Instance.TotalPlayRoundCount)    // 게임 턴이 바뀜
        {
            if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine && BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.CurrentFrameInfo.ThrowCount == 0) // 자신의 첫번째 투구이고
            {
                PlayFrame();
            }
        }
        else if (!m_isRoll && bowlingBall.IsRoll)        // 공이 굴러감
        {
            RollBall();
        }
        else if (m_isRoll && !m_isProcessedBall && bowlingBall.IsProcessed)   // 공이 마무리됨
        {
            ProcessedBall();
        }
        else if (m_pinCheckTime > 0 && m_pinCheckTime <= TimeHelper.time) // 핀 개수 체크시간됨
        {
            CheckPin();
        }

        m_playRoundCount = BowlingGameSystem.Instance.TotalPlayRoundCount;
        m_isRoll = bowlingBall.IsRoll;
        m_isProcessedBall = bowlingBall.IsProcessed;
    }

    void UpdateExtraPlay()
    {
        if (m_fExtraRoundCount != BowlingGameSystem.Instance.ExtraRoundCount )    // 게임 턴이 바뀜
        {
            if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
            {
                PlayExtraFrame();
            }
        }
        else if (!m_isRoll && bowlingBall.IsRoll)        // 공이 굴러감
        {
            RollBall();
        }
        else if (m_isRoll && !m_isProcessedBall && bowlingBall.IsProcessed)   // 공이 마무리됨
        {
            ProcessedBall();
        }
        else if (m_pinCheckTime > 0 && m_pinCheckTime <= TimeHelper.time) // 핀 개수 체크시간됨
        {
            CheckExtraPin();
        }

        m_fExtraRoundCount = BowlingGameSystem.Instance.ExtraRoundCount;
        m_isRoll = bowlingBall.IsRoll;
        m_isProcessedBall = bowlingBall.IsProcessed;
    }

    void UpdateScore()
    {
        if (m_myBowlingPlayer == null || m_rivalBowlingPlayer == null)
            return;

        if (m_myScore < m_rivalScore && m_myBowlingPlayer.ScoreBoard.TotalScore > m_rivalBowlingPlayer.ScoreBoard.TotalScore)
        {
            PlayTurnUp();
        }
        if (m_myScore > m_rivalScore && m_myBowlingPlayer.ScoreBoard.TotalScore < m_rivalBowlingPlayer.ScoreBoard.TotalScore)
        {
            PlayTurnDown();
        }

        m_myScore = m_myBowlingPlayer.ScoreBoard.TotalScore;
        m_rivalScore = m_rivalBowlingPlayer.ScoreBoard.TotalScore;
    }

    #endregion

    #region // Private Functions

#region // Audio
    void UpdatePlayingAudio()
    {
        // 재생중이면 리턴
        if (null != m_currentPlayAudioSource && m_currentPlayAudioSource.isPlaying)
            return;

        if ( m_qPlayAudioClips.Count == 0 )
        {
            // 재생중인 오디오 없음
            m_currentPlayAudioClip = null;
            return;
        }

#if UNITY_EDITOR
        // 테스트에서 AudioManager가 default 로 꺼져 있으면 AudioManager 를 만들지 않고 목소리를 재생하지 않음
        if (null == AudioManager.Instance)
            return;
#endif
        // 다음 재생
        AudioClip ac = m_qPlayAudioClips.Dequeue();
        float fVolume = 1.0f;
        if (m_dictVolume.TryGetValue(ac, out fVolume) == false)
        {
            fVolume = 1.0f;
        }

        AudioManager.Instance.PlayAudioClip(ac, fVolume, AudioType.Voice);
        AudioManager.Instance.FindAudioSource(ac, out m_currentPlayAudioSource);
        m_currentPlayAudioClip = ac;
    }

    void UpdatePlayList()
    {
        if (m_playList.Count == 0)
        {
            return;
        }

        if (!IsPlayingAudio)
        {
            PlayNextVoice();
        }
    }

    void PlayNextVoice()
    {
        if ( m_playList.Count == 0 )
            return;

        StopAudio();

        VoiceInfo vi = m_playList.First.Value;
        m_playList.RemoveFirst();

        if (vi.audioClips.Length == 0)
            return;

        // 재생
        int randomIndex = Random.Range(0, vi.audioClips.Length);
        AudioClip playClip = vi.audioClips[randomIndex];

        // 퀵파이어에서는 특정 사운드 프리
        if (GameManager.Instance.IsQuickfire() && null != playClip)
        {
            // skip 목록에 포함된 경우
            if (m_QuickfireSkipSound.Contains(playClip.name) == true)
            {
                int count = vi.audioClips.Length;
                for (int i = 0; i < count; ++i)
                {
                    if (randomIndex == i)
                        continue;

                    playClip = vi.audioClips[i];
                    if (null != playClip && !m_QuickfireSkipSound.Contains(playClip.name))
                        break;
                }
            }
        }

        if ( null != playClip )
            PlayAudioClips(new AudioClip[] { GetHoorayAudioClip(vi.hoorayPercent), playClip });
    }

    void PlayAudioClips( AudioClip[] clips )
    {
        foreach( AudioClip ac in clips )
        {
            if( ac != null )
            {
                m_qPlayAudioClips.Enqueue(ac);
            }
        }
    }

    void StopAudio()
    {
        m_qPlayAudioClips.Clear();
        if ( null != m_currentPlayAudioClip )
        {
            AudioManager.Instance.StopAudioClip(m_currentPlayAudioClip);
            m_currentPlayAudioSource = null;
            m_currentPlayAudioClip = null;
        }
    }

    AudioClip GetHoorayAudioClip( int percent)
    {
        if (hoorays.Length == 0)
            return null;

        if ( percent >= Random.Range(1,100) )
        {
            return hoorays[Random.Range( 0, hoorays.Length)];
        }

        return null;
    }
#endregion

    void PlayGame()
    {
        m_playRoundCount = 0;
        m_fExtraRoundCount = 0.5f;
        m_pinCheckTime = 0;
        m_myScore = 0;
        m_rivalScore = 0;
        m_myBowlingPlayer = null;
        m_rivalBowlingPlayer = null;

        m_currentPlayAudioSource = null;
        m_currentPlayAudioClip = null;
        m_qPlayAudioClips.Clear();
        m_playList.Clear();

        // find player
        BowlingPlayer[] aBowlingPlayers = BowlingPlayerManager.Instance.Players;
        foreach (BowlingPlayer bp in aBowlingPlayers)
        {
            if (bp.IsMine)
            {
                m_myBowlingPlayer = bp;
            }
            else
            {
                m_rivalBowlingPlayer = bp;
            }
        }

        PlayVoice(playGameVoiceInfo);
    }

    /// <summary>
    /// 게임 결과 음성 재생을 한다.
    /// 미니게임때는 음성재생을 하지 않는다.
    /// </summary>
    void PlayResult()
    {
        m_playRoundCount = 0;
        m_pinCheckTime = 0;

        if (GameManager.Instance.IsSingleMode() == true ||
            GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing)
        {
            // 싱글 플레이에는 음성을 재생하지 않음
            return;
        }
        else
        {
            PlayVoice(result);

            if (BowlingGameSystem.Instance.IsLastWin)
            {
                PlayVoice(resultWin);
            }
            else if (BowlingGameSystem.Instance.IsLastLose)
            {
                PlayVoice(resultLose);
            }
            else
            {
                PlayVoice(resultDraw);
            }
        }
    }

    void PlayFrame()
    {
        if (m_myBowlingPlayer == null || m_rivalBowlingPlayer == null)
            return;

        if (m_myBowlingPlayer.CurrentFrame <= 1 && m_rivalBowlingPlayer.CurrentFrame <= 1 )
            return;

        int deltaScore = m_myBowlingPlayer.ScoreBoard.TotalScore - m_rivalBowlingPlayer.ScoreBoard.TotalScore;

        // 동점
        if (deltaScore == 0)
            return;

        if (deltaScore > scoreHighLowTerm)
        {
            PlayVoice(playFrameWithHighScoreWin);
        }
        else if (deltaScore > 0)
        {
            PlayVoice(playFrameWithLowScoreWin);
        }
        else if (deltaScore >= -scoreHighLowTerm)
        {
            PlayVoice(playFrameWithLowScoreLose);
        }
    }


    void PlayExtraFrame()
    {
        if (m_myBowlingPlayer == null || m_rivalBowlingPlayer == null)
            return;

        if ( BowlingGameSystem.Instance.ExtraRoundCount < 2)
            return;

        int deltaScore = m_myBowlingPlayer.ScoreBoard.ExtraScore - m_rivalBowlingPlayer.ScoreBoard.ExtraScore;

        // 동점
        if (deltaScore == 0)
            return;

        if (deltaScore > scoreHighLowTerm)
        {
            PlayVoice(playFrameWithHighScoreWin);
        }
        else if (deltaScore > 0)
        {
            PlayVoice(playFrameWithLowScoreWin);
        }
        else if (deltaScore >= -scoreHighLowTerm)
        {
            PlayVoice(playFrameWithLowScoreLose);
        }
    }


    void PlayTurnUp()
    {
        PlayVoice(playScoreTurnUp);
    }

    void PlayTurnDown()
    {
        PlayVoice(playScoreTurnDown);
    }

    void RollBall()
    {
        if (!BowlingPlayerManager.Instance.CurrentPlayer.IsMine)     
            return;

        if( m_myBowlingPlayer.ScoreBoard.CurrentRound == 0)
            PlayVoice(rollBallFirst);
        else
            PlayVoice(rollBall);
    }

    void ProcessedBall()
    {
        m_pinCheckTime = TimeHelper.time + checkPinDelay;

        if (bowlingBall.IsResultGutter)
        {
            PlayGutter();
        }
    }

    void CheckExtraPin()
    {
        int noFallPin = bowlingPins.CurrentNoFallCount;

        if( noFallPin == 0)
        {
            PlayStrike();
        }
        else
        {
            PlayHitPin(BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.MaxPinCount - noFallPin);
        }

        m_pinCheckTime = 0;
    }

    void CheckPin()
    {
        BowlingScoreBoard.FrameInfo frameInfo = BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.CurrentFrameInfo;
        int noFallPin = bowlingPins.CurrentNoFallCount;

        // 일반 투구
        if (frameInfo.ThrowCount == 0)
        {
            if (noFallPin == 0)
            {
                PlayStrike();
            }
            else
            {
                PlayHitPin(frameInfo.PinCount - noFallPin);
            }
        }
        else if (frameInfo.ThrowCount > 0)
        {
            if (frameInfo.IsBonusThrow == true)
            {
                if (frameInfo.IsLastSpare)
                {
                    if (noFallPin == 0)
                    {
                        PlayStrike();
                    }
                }
                else if (frameInfo.IsLastStrike)
                {
                    if (noFallPin == 0)
                    {
                        PlayStrike();
                    }
                    else
                    {
                        PlayHitPin(frameInfo.PinCount - noFallPin);
                    }
                }
            }
            else
            {
                if (noFallPin == 0)
                {
                    PlaySpare();
                }
                else
                {
                    PlaySpareFail();
                }
            }
        }

        m_pinCheckTime = 0;
    }

    void PlayStrike()
    {
        int strikeCount = BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.StrikeComboCount + 1;

        if (strikeCount > playPinCheckStrike.Length)
            return;

        // 자신일때는 자신의 스트라이크 체킹
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
        {
            PlayVoice(playPinCheckStrike[strikeCount - 1]);
        }
        else
        {
            PlayVoice(rivalPinCheckStrike);
        }

        // 앙코르 연출
        if( OptionManager.Instance.IsSoundOn )
            AudioManager.Instance.PauseIngameBGM();

        int randIdx = Random.Range(0,4);
        AudioManager.Instance.PlayAudioClip(bgmStrikeandSpareAudioClip[randIdx], AudioType.Effect);
    }

    void PlaySpare()
    {
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
        {
            PlayVoice(playPinCheckSpare);
        }
        else
        {
            PlayVoice(rivalPinCheckSpare);
        }

        // 앙코르 연출
        if (OptionManager.Instance.IsSoundOn)
            AudioManager.Instance.PauseIngameBGM();

        int randIdx = Random.Range(0, 4);
        AudioManager.Instance.PlayAudioClip(bgmStrikeandSpareAudioClip[randIdx], AudioType.Effect);
    }

    void PlaySpareFail()
    {
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
        {
            PlayVoice(playPinCheckSpareFail);
        }
    }

    void PlayGutter()
    {
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
        {
            PlayVoice(playGutter);
        }
        else
        {
            PlayVoice(rivalPinCheckGutter);
        }
    }

    void PlayHitPin(int hitCount)
    {
        if (1 <= hitCount && hitCount <= 3)
        {
            PlayVoice(playPinCheckPinHit1to3);
        }
        else if (4 <= hitCount && hitCount <= 6)
        {
            PlayVoice(playPinCheckPinHit4to6);
        }
        else if (7 <= hitCount && hitCount <= 9)
        {
            PlayVoice(playPinCheckPinHit7to9);
        }
    }

    void PlayIngameItem()
    {
        PlayVoice(playItem);
    }

    void PlayVoice(VoiceInfo vi)
    {
        if( vi.priority == VoicePriority.PlayNow )
        {
            m_playList.Clear();
            m_playList.AddLast(vi);
            PlayNextVoice();
            return;
        }
        
        if( vi.priority == VoicePriority.PlayOnlyNoVoice )
        {
            if ( 0 < m_playList.Count )
                return;
        }

        if (m_playList.Count == 0)
        {
            m_playList.AddLast(vi);
        }
        else
        {
            foreach (VoiceInfo li in m_playList)
            {
                if (li.priority <= vi.priority)
                {
                    while (li != m_playList.Last.Value)
                    {
                        m_playList.RemoveLast();
                    }

                    m_playList.RemoveLast();
                    m_playList.AddLast(vi);
                    break;
                }
            }
        }
    }

    bool IsPlayingAudio
    {
        get 
        {
            return ( null != m_currentPlayAudioSource && m_currentPlayAudioSource.isPlaying ) || ( m_qPlayAudioClips.Count > 0 );
        }
    }

    void OnUseItemAck(int nPID, bool bResult, int nItemID, int nRemainCnt)
    {
        if( nPID == AccountManager.Instance.PID)
        {
            PlayIngameItem();
        }
    }

    void OnUseSkillAck(bool bResult, int i32UsePID, int i32EffectID)
    {
        if (i32UsePID == AccountManager.Instance.PID) 
        {
            PlayIngameItem();
        }
    }
#endregion
}
