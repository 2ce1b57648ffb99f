/*
 * Keeps per-frame obstacle and trick-shot assignments and drives what HurdleSetManager spawns on
 * the lane. StartGame turns the frame-to-ID table into HurdleInfo or TrickShotInfo entries, and
 * GameManager.IsTrickShot decides which table is used. Later, PlayFrame or PlayFrameTrickShot
 * reads them, unloads the current sets and loads new ones at positions from the BowlingRail given
 * to SetBowlingRail. It also holds a cache of looping AnimationStates and a table of NewHurdleBase
 * objects. SetAnimationPlayTime keeps the cached animations on a shared clock, and PlayEvent uses
 * the table to react to collisions. Without a rail, no per-frame obstacles are placed.
 */
using System.Collections.Generic;
using UnityEngine;
using BKNetworkFrameworkCS;
using System;
using MiniJSON;

/// <summary>
/// インゲーム中の障害物を管理するクラス
/// </summary>
public class HurdleManager
{
    /// <summary>
    /// インスタンス
    /// </summary>
    private static HurdleManager s_instance;

    /// <summary>
    /// 投球時の障害物アニメ時間
    /// </summary>
    private float m_AniTime = 0;

    /// <summary>
    /// 障害物のアニメーションキャッシュリスト
    /// </summary>
    private List<AnimationState> m_LoopAnims = new List<AnimationState>();

    /// <summary>
    /// インスペクターで設定したレール情報
    /// </summary>
    private BowlingRail pBowlingRail = null;

    /// <summary>
    /// Registered new-style obstacles. AddNewHurdleBase keeps the first entry for each key,
    /// PlayEvent looks entries up by a collision's i32ObstacleID, and InitHurdleInfos empties the
    /// table before each trick-shot frame.
    /// </summary>
    private Dictionary<int, NewHurdleBase> m_dictNewHurdleBases = new Dictionary<int, NewHurdleBase>();

    /// <summary>
    /// フレーム毎のトリックショットアイテム情報
    /// </summary>
    private Dictionary<int, TrickShotInfo> m_dictFrameTrickShotInfo = new Dictionary<int, TrickShotInfo>();

    /// <summary>
    /// ウィークリーチャレンジ位置情報
    /// </summary>
    private List<WeeklyChallengePosInfo> m_ListWeeklyChallengePosInfo = new List<WeeklyChallengePosInfo>();

    /// <summary>
    /// フレーム毎の障害物情報
    /// </summary>
    private Dictionary<int, HurdleInfo> m_dictFrameHurdleInfo = new Dictionary<int, HurdleInfo>();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    private HurdleManager()
    {
        // Both tables start empty anyway. ReadyGame and StartGame clear them again for each game
        // because the single instance lives across games.
        m_dictFrameTrickShotInfo.Clear();
        m_dictFrameHurdleInfo.Clear();
    }

    /// <summary>
    /// インスタンス
    /// </summary>
    public static HurdleManager Instance
    {
        // Created lazily on first use and never replaced, so all callers share the tables and
        // caches below.
        get
        {
            if (null == s_instance)
            {
                s_instance = new HurdleManager();
            }

            return s_instance;
        }
    }

    /// <summary>
    /// 新障害物演出パネル
    /// </summary>
    public PanelSkillEffect panelNewHurdleEffect
    {
        get
        {
            // Fetched from PrefabManager on each access, so it can be null, and the play and stop
            // helpers check for that.
            return PrefabManager.Instance.panelNewHurdleEffect;
        }
    }

    /// <summary>
    /// ゲーム準備時
    /// </summary>
    public void ReadyGame()
    {
        // 初期化
        m_dictFrameTrickShotInfo.Clear();
        // Loading set 0 here does nothing if the default set is already shown, because
        // HurdleSetManager skips a repeat load of ID 0 until the next unload.
        m_dictFrameHurdleInfo.Clear();

        //デフォルト障害物
        HurdleSetManager.Instance.LoadHurdleSet(0, Vector3.zero);
    }

    /// <summary>
    /// ゲーム開始時
    /// </summary>
    /// <param name="dictInfo">フレーム毎障害物番号</param>
    public void StartGame(Dictionary<byte, int> dictInfo)
    {
        // 初期化
        m_dictFrameTrickShotInfo.Clear();
        // Clearing first keeps assignments from an earlier game out when dictInfo lacks some
        // frames.
        m_dictFrameHurdleInfo.Clear();

        //デフォルト障害物
        HurdleSetManager.Instance.LoadHurdleSet(0, Vector3.zero);

        // フレーム毎の障害物を作成
        foreach (KeyValuePair<byte, int> pair in dictInfo)
        {
            // Byte frame keys widen to int, and a repeated frame overwrites the earlier entry.
            // Example: {1: 5, 2: 0} stores the info for index 5 under frame 1 and for index 0
            // under frame 2, in whichever table the game type selects.
            SetFrameHurdleInfo(pair.Key, pair.Value);
        }
    }

    /// <summary>
    /// フレーム開始時
    /// </summary>
    public void PlayFrame(int frame, bool bTutorial = false)
    {
        // Only the non-trick-shot table is read here. A frame with no entry leaves the sets
        // already on the lane untouched.
        HurdleInfo info = GetHurdleInfo(frame);
        if (info != null)
        {
            Vector3 pos = Vector3.zero;

            //ウィークリーチャレンジの情報を取得
            m_ListWeeklyChallengePosInfo = WeeklyChallengePos.Instance.GetWeeklyChallengePos(info.id);

            // 現在の障害物を削除
            HurdleSetManager.Instance.UnloadCurrentHurdleSet();

            // The list comes from WeeklyChallengePos for the info's id and may be null, in which
            // case the lane stays empty after the unload above.
            if (null != m_ListWeeklyChallengePosInfo)
            {
                int count = m_ListWeeklyChallengePosInfo.Count;
                for (int i = 0; i < count; ++i)
                {
                    // Each entry pairs a rail slot index with an obstacle preset. For example,
                    // slot 2 with preset 1005 loads the asset for "Hurdle1005" at
                    // pBowlingRail.GetHurdlePos(2).
                    int posIndex = m_ListWeeklyChallengePosInfo[i].nPosIndex;

                    //レールが存在しない場合は障害物を出現させない
                    if (null != pBowlingRail)
                    {
                        // 障害物を生成
                        pos = pBowlingRail.GetHurdlePos(posIndex);
                        // bTutorial makes the loader read the prefab from Resources instead of
                        // downloaded assets.
                        HurdleSetManager.Instance.LoadHurdleSet(m_ListWeeklyChallengePosInfo[i].nObstaclePresetID, pos, bTutorial);
                    }
                }
            }
        }
    }

    /// <summary>
    /// フレーム毎の障害物情報を取得
    /// </summary>
    /// <param name="frame">プロット番号</param>
    /// <returns>障害物情報</returns>
    public HurdleInfo GetHurdleInfo(int frame)
    {
        // Returns null for frames that StartGame did not assign, which PlayFrame treats as nothing
        // to change.
        if (m_dictFrameHurdleInfo.ContainsKey(frame))
        {
            return m_dictFrameHurdleInfo[frame];
        }

        return null;
    }

    /// <summary>
    /// レール情報設定
    /// </summary>
    public void SetBowlingRail(BowlingRail _BowlingRail)
    {
        // Stored by reference. PlayFrame and PlayFrameTrickShot skip placement while this is null.
        pBowlingRail = _BowlingRail;
    }

    /// <summary>
    /// フレーム毎の障害物情報を設定
    /// </summary>
    /// <param name="frame">プロット番号</param>
    /// <param name="index">障害物番号</param>
    private void SetFrameHurdleInfo(int frame, int index)
    {
        //トリックショットの存在有無
        if (GameManager.Instance.IsTrickShot())
        {
            // Trick-shot games fill only this table, so GetHurdleInfo returns null for every frame
            // and PlayFrame does nothing; PlayFrameTrickShot is the path used for these games.
            TrickShotInfo trickShotInfo = TrickShotInfoManager.Instance.GetTrickShotInfo(index);
            if (m_dictFrameTrickShotInfo.ContainsKey(frame))
            {
                m_dictFrameTrickShotInfo[frame] = trickShotInfo;
            }
            else
            {
                m_dictFrameTrickShotInfo.Add(frame, trickShotInfo);
            }
        }
        else
        {
            HurdleInfo info = HurdleInfoManager.Instance.GetHurdleInfo(index);
            if (m_dictFrameHurdleInfo.ContainsKey(frame))
            {
                m_dictFrameHurdleInfo[frame] = info;
            }
            else
            {
                m_dictFrameHurdleInfo.Add(frame, info);
            }
        }
    }

    /// <summary>
    /// 新障害物演出再生
    /// </summary>
    public void HurdlePlayEffect(CommonDefine.eNewHurdleEffectType eHurdleEffectType, float duration)
    {
        if (panelNewHurdleEffect != null)
        {
            panelNewHurdleEffect.PlayEffect(eHurdleEffectType, duration);
        }
    }

    /// <summary>
    /// 新障害物演出停止
    /// </summary>
    public void HurdleStopEffect()
    {
        if (panelNewHurdleEffect != null)
        {
            panelNewHurdleEffect.StopEffect();
        }
    }

    /// <summary>
    /// Reacts to a ball hitting a registered new-style obstacle. A null collision, a negative ID,
    /// an unknown ID or a null entry is ignored.
    /// </summary>
    public void PlayEvent(CCollisionObstacle cCollisionObstacle)
    {
        if (cCollisionObstacle == null || cCollisionObstacle.i32ObstacleID < 0)
        {
            return;
        }

        if (m_dictNewHurdleBases.ContainsKey(cCollisionObstacle.i32ObstacleID))
        {
            NewHurdleBase newHurdleBase = m_dictNewHurdleBases[cCollisionObstacle.i32ObstacleID];
            if (newHurdleBase == null)
            {
                return;
            }

            // Effect types not listed, such as Toad, Fan or Magnet, get no reaction here.
            switch (newHurdleBase.EffectType)
            {
                case CommonDefine.eNewHurdleEffectType.SpringTrap:
                    // バネ罠スプリング
                    newHurdleBase.CollisonAudioPlay(0);
                    // 障害物の弾む処理
                    newHurdleBase.PlayAnimation();
                    break;
                case CommonDefine.eNewHurdleEffectType.Dynamite:
                    // ダイナマイト爆発
                    newHurdleBase.CollisonAudioPlay(0);
                    // The dynamite model is hidden and its first effect is shown in its place.
                    newHurdleBase.SetVisibleModel(false);
                    newHurdleBase.SetVisibleEffect(true, 0);
                    break;
                case CommonDefine.eNewHurdleEffectType.Meat:
                    // 肉料理
                    BowlingPlayer pPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
                    if (pPlayer != null)
                    {
                        pPlayer.HurdleEvent(newHurdleBase, cCollisionObstacle.fEffectValue, cCollisionObstacle.fAniTime);
                    }

                    newHurdleBase.SetVisibleModel(false);
                    break;
                case CommonDefine.eNewHurdleEffectType.Switch:
                case CommonDefine.eNewHurdleEffectType.TwinDoor:
                    BowlingPlayer bowlingPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
                    if(bowlingPlayer != null)
                    {
                        bowlingPlayer.HurdleEvent(newHurdleBase, cCollisionObstacle.fEffectValue, cCollisionObstacle.fAniTime);
                    }
                    break;
                case CommonDefine.eNewHurdleEffectType.Octopus:
                case CommonDefine.eNewHurdleEffectType.KetchuoCooker:
                case CommonDefine.eNewHurdleEffectType.PizzaCooker:
                    // ギミック演出
                    HurdlePlayEffect(newHurdleBase.EffectType, cCollisionObstacle.fAniTime);
                    break;
            }
        }
    }

    /// <summary>
    /// トリックショット演出再生
    /// </summary>
    public void PlayFrameTrickShot(int frame, bool isMine)
    {
        // 初期化
        InitHurdleInfos();

        // InitHurdleInfos above runs even when this is null, so the caches are emptied while the
        // old sets stay loaded.
        TrickShotInfo trickShotInfo = GetTrickShotInfo(frame);
        if (trickShotInfo != null)
        {
            Vector3 pos = Vector3.zero;

            // 現在の障害物を削除
            HurdleSetManager.Instance.UnloadCurrentHurdleSet();

            // Obstacle and ObstaclePos are parallel arrays. If either is missing or their lengths
            // differ, nothing is placed after the unload.
            if (null != pBowlingRail
                && null != trickShotInfo.Obstacle && null != trickShotInfo.ObstaclePos
                && trickShotInfo.Obstacle.Length == trickShotInfo.ObstaclePos.Length)
            {
                int count = trickShotInfo.Obstacle.Length;
                for (int i = 0; i < count; ++i)
                {
                    // 障害物の位置
                    pos = pBowlingRail.GetPos(trickShotInfo.ObstaclePos[i]);
                    HurdleSetManager.Instance.LoadTrickshotHurdleSet(trickShotInfo.Obstacle[i], trickShotInfo.ObstaclePos[i], pos, isMine);
                }
            }
        }
    }

    /// <summary>
    /// 障害物初期化
    /// </summary>
    public void InitHurdle()
    {
        foreach (NewHurdleBase newHurdleBase in m_dictNewHurdleBases.Values)
        {
            if (newHurdleBase == null)
            {
                continue;
            }
            // Null entries are skipped, and each other registered obstacle resets through its own
            // InitHurdle.
            newHurdleBase.InitHurdle();
        }
    }

    /// <summary>
    /// フレーム毎のトリックショットアイテム情報を取得
    /// </summary>
    /// <param name="frame">フレーム</param>
    /// <returns>トリックショットアイテム情報</returns>
    public TrickShotInfo GetTrickShotInfo(int frame)
    {
        if (m_dictFrameTrickShotInfo.ContainsKey(frame))
        {
            return m_dictFrameTrickShotInfo[frame];
        }

        return null;
    }

    /// <summary>
    /// ループアニメの再生時間
    /// </summary>
    /// <returns>再生時間（ループアニメが無い場合は-1）</returns>
    public float GetHurdlePlayTime()
    {
        // ループアニメキャッシュが無かったら何もしない
        if (m_LoopAnims.Count <= 0)
        {
            // -1 means there is no clock to share. Otherwise the first cached state's time stands
            // for all of them.
            return -1;
        }

        return m_LoopAnims[0].time;
    }

    /// <summary>
    /// 障害物、レールのアニメーション再生時間を設定
    /// </summary>
    /// <param name="time">時間</param>
    public void SetAnimationPlayTime(float time)
    {
        // タイムが取得できなかったら何もしない
        if (time < 0)
        {
            return;
        }

        // ループアニメキャッシュが無かったら何もしない
        if (m_LoopAnims.Count <= 0)
        {
            return;
        }

        // Only forward jumps of more than 0.5 resync. Example: with m_AniTime at 0, a time of 0.3
        // is ignored; 0.7 sets a 2.0 second clip to 0.7 % 2.0 = 0.7; a later 3.1 gives 3.1 % 2.0 =
        // 1.1.
        if (m_AniTime < time)
        {
            if ((time - m_AniTime) > 0.5f)
            {
                m_AniTime = time;

                // 現在のアニメの時間に合わせる
                for (int i = 0; i < m_LoopAnims.Count; ++i)
                {
                    if (m_LoopAnims[i] == null)
                    {
                        continue;
                    }

                    // The modulo wraps the shared clock into each clip's own length, so clips of
                    // different lengths all follow the same clock.
                    m_LoopAnims[i].time = m_AniTime % m_LoopAnims[i].length;
                }
            }
        }
    }

    /// <summary>
    /// 障害物、レールのアニメーションをキャッシュに追加
    /// </summary>
    /// <param name="state">アニメーションのステータス</param>
    public void AddHurdleLoopAnimation(AnimationState state)
    {
        // なかったら何もせず終了
        if (state == null)
        {
            return;
        }

        // Duplicates are not checked, so a state added twice is simply resynced twice.
        m_LoopAnims.Add(state);
    }

    /// <summary>
    /// 新障害物追加
    /// </summary>
    /// <param name="posID">ポジションID</param>
    /// <param name="hurdle_base">障害物</param>
    public void AddNewHurdleBase(int posID, NewHurdleBase hurdle_base)
    {
        if (hurdle_base == null)
        {
            return;
        }

        // If the key is already registered the new object is ignored, so the first registration
        // wins until DeleteHurdleBase or InitHurdleInfos removes it.
        if (!m_dictNewHurdleBases.ContainsKey(posID))
        {
            m_dictNewHurdleBases.Add(posID, hurdle_base);
        }
    }

    /// <summary>
    /// 新障害物削除
    /// </summary>
    /// <param name="posID">ポジションID</param>
    public void DeleteHurdleBase(int posID)
    {
        if (m_dictNewHurdleBases.ContainsKey(posID))
        {
            m_dictNewHurdleBases.Remove(posID);
        }
    }

    /// <summary>
    /// 障害物情報初期化
    /// </summary>
    private void InitHurdleInfos()
    {
        // ループアニメーションキャッシュの初期化
        for (int i = 0; i < m_LoopAnims.Count; ++i)
        {
            // Entries are nulled before Clear, dropping the references; the AnimationStates
            // themselves are not stopped.
            m_LoopAnims[i] = null;
        }
        m_LoopAnims.Clear();

        //Dictionary初期化
        m_dictNewHurdleBases.Clear();
        // Resetting the clock lets the next SetAnimationPlayTime resync as soon as its time
        // exceeds 0.5.
        m_AniTime = 0;
    }
}
