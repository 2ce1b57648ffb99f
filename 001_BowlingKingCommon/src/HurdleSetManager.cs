/*
 * Instantiates obstacle-set prefabs, parents them under one shared root and keeps their HurdleSet
 * components so they can be searched, paused, resumed and destroyed together. Prefabs come from
 * downloaded asset bundles, or from Resources for the tutorial, by names built from an ID. ID 0 is
 * the default set, which keeps its prefab position and is loaded at most once until
 * UnloadCurrentHurdleSet clears it. The trick-shot loader also sets collider triggers by
 * ownership. When new obstacles are enabled, it also feeds HurdleManager's loop-animation cache or
 * configures a NewHurdleBase by lane side. HurdleManager's frame methods unload before they load.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 障害物群管理マネージャー
/// </summary>
public class HurdleSetManager
{
    /// <summary>
    /// 障害物プレハブのパス
    /// </summary>
    private const string hurdle_path = "Hurdle/HurdleSet/Hurdle";

    /// <summary>
    /// インスタンス
    /// </summary>
    private static HurdleSetManager s_instance;

    /// <summary>
    /// 現在表示している障害物
    /// </summary>
    private List<HurdleSet> m_currentHurdleSet = new List<HurdleSet>();

    /// <summary>
    /// 障害物の親オブジェクト
    /// </summary>
    private GameObject m_Parent;

    /// <summary>
    /// デフォルト障害物が出ているか
    /// </summary>
    private bool m_HurdleSetDefalut = false;
    /// <summary>
    /// インスタンス
    /// </summary>
    public static HurdleSetManager Instance
    {
        // Lazily created single instance. The list of current sets and the default flag live
        // across frames and games.
        get
        {
            if (s_instance == null)
            {
                s_instance = new HurdleSetManager();
            }

            return s_instance;
        }
    }

    /// <summary>
    /// 指定IDの障害物ロード
    /// </summary>
    /// <param name="id">障害物ID</param>
    public void LoadHurdleSet(int id, Vector3 vtPos, bool bTutorial = false)
    {
        // Negative IDs load nothing, and ID 0 is skipped while the default set is already up. For
        // example, ReadyGame then StartGame both ask for 0, and the second call returns here.
        if ((id == 0 && m_HurdleSetDefalut)
            || id < 0)
        {
            return;
        }

        GameObject prefab = null;

        // The tutorial path reads the prefab from Resources under OffLine/HurdleSet. Both paths
        // build the name from "Hurdle" plus the ID.
        if (bTutorial)
        {
            prefab = Resources.Load("OffLine/HurdleSet/" + AssetBundleDefine.HurdleAssetBundleName("Hurdle" + id)) as GameObject;

        }
        else
        {
            prefab = DownloadAssetManager.Instance.GetAsset<GameObject>("Hurdle"
                                                                                   , AssetBundleDefine.HurdleAssetBundleName("Hurdle" + id));
        }

        // A missing prefab makes the call do nothing, without any error.
        if (prefab != null)
        {
            // 生成
            GameObject gameObject = MonoBehaviour.Instantiate(prefab) as GameObject;
            // Parenting comes before positioning. The root sits at the origin with no rotation or
            // scale, so the world position set below equals the local one.
            SetParent(gameObject);
            gameObject.SetActive(true);
            // 位置を指定
            if (id != 0)
            {
                gameObject.transform.position = vtPos;
            }
            else
            {
                // The default set keeps the position stored in its prefab and sets the flag
                // checked at the top.
                m_HurdleSetDefalut = true;
            }

            // 管理リストに登録
            HurdleSet set = gameObject.GetComponent<HurdleSet>();
            if (set != null)
            {
                m_currentHurdleSet.Add(set);
            }
            else
            {
                // Objects without a HurdleSet are destroyed at once, so only tracked sets remain
                // on the lane.
                GameObject.DestroyImmediate(gameObject);
                return;
            }
        }
    }

    /// <summary>
    /// Trick-shot variant with the same ID rules, but it always reads from downloaded assets. posID
    /// is the rail slot, and isMine chooses solid or trigger colliders.
    /// </summary>
    public void LoadTrickshotHurdleSet(int id, int posID, Vector3 vtPos, bool isMine)
    {
        if ((id == 0 && m_HurdleSetDefalut)
            || id < 0)
        {
            return;
        }

        GameObject prefab = DownloadAssetManager.Instance.GetAsset<GameObject>("Hurdle"
                                                                                   , AssetBundleDefine.HurdleAssetBundleName("Hurdle" + id));
        if (prefab != null)
        {
            // 生成
            GameObject gameObject = MonoBehaviour.Instantiate(prefab) as GameObject;
            SetParent(gameObject);
            gameObject.SetActive(true);

            // 位置を指定
            if (id != 0)
            {
                gameObject.transform.position = vtPos;
            }
            else
            {
                m_HurdleSetDefalut = true;
            }

            // 管理リストに登録
            HurdleSet set = gameObject.GetComponent<HurdleSet>();
            if (set != null)
            {
                // Sets owned by another player get convex trigger colliders, so the ball passes
                // through and only reports overlaps. The player's own sets stay solid.
                set.MeshColliderIsTriggerSetting(!isMine);

                m_currentHurdleSet.Add(set);
            }
            else
            {
                GameObject.DestroyImmediate(gameObject);
                return;
            }

            // 新障害物
            if (GameManager.Instance.IsNewObstacle())
            {
                // IDs below 2000 are treated as classic animated sets, and 2000 and up as
                // new-style obstacles with a NewHurdleBase. For example, 1500 only caches
                // animations, while 2010 is configured through its NewHurdleInfo.
                if (id < 2000)
                {
                    // 従来の障害物

                    Animation[] anims = gameObject.GetComponentsInChildren<Animation>();
                    if (anims != null)
                    {
                        AnimationState state = null;
                        for (int i = 0; i < anims.Length; ++i)
                        {
                            // ループアニメを取得
                            if (anims[i] == null || anims[i].clip == null)
                            {
                                continue;
                            }

                            // The state of each Animation's default clip goes into HurdleManager's
                            // cache, where SetAnimationPlayTime syncs it. Null components and
                            // clip-less ones are skipped.
                            state = anims[i][anims[i].clip.name];
                            HurdleManager.Instance.AddHurdleLoopAnimation(state);
                        }
                    }
                }
                else
                {
                    // 新障害物

                    NewHurdleBase newHurdleBase = gameObject.GetComponent<NewHurdleBase>();
                    // The component may be on the root or on a child; the root is checked first.
                    if (newHurdleBase == null)
                    {
                        newHurdleBase = gameObject.GetComponentInChildren<NewHurdleBase>();
                    }

                    if (newHurdleBase != null)
                    {
                        NewHurdleInfo hurdleInfo = HurdleInfoManager.Instance.GetNewHurdleInfo(id);
                        if (hurdleInfo != null)
                        {
                            // A positive x marks a placement on the right side of the lane, where
                            // some types are turned to face the other way.
                            if (vtPos.x > 0)
                            {
                                switch ((CommonDefine.eNewHurdleEffectType)hurdleInfo.EffectType)
                                {
                                    case CommonDefine.eNewHurdleEffectType.Toad:
                                    case CommonDefine.eNewHurdleEffectType.Fan:
                                        // 右レーンに出す障害物で方向を変えるもの
                                        gameObject.transform.rotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));
                                        break;
                                    case CommonDefine.eNewHurdleEffectType.Magnet:
                                        // 右レーンに出す障害物で方向を変えるもの

                                        if (newHurdleBase.m_ModelObject != null)
                                        {
                                            // The magnet's root is turned 180 degrees about Y, and
                                            // its model is then rolled 180 degrees about Z on top
                                            // of its current rotation. Without a model object it
                                            // is left unturned.
                                            Vector3 quaternionRotation = new Vector3(0, 180, 0);
                                            gameObject.transform.rotation = Quaternion.Euler(quaternionRotation);

                                            quaternionRotation.Set(0, 0, 180);
                                            newHurdleBase.m_ModelObject.transform.rotation *= Quaternion.Euler(quaternionRotation);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // SetData gets the rail slot and info on either side, including when
                            // no rotation was applied.
                            newHurdleBase.SetData(posID, hurdleInfo);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// ロールザボールの指定IDの障害物ロード
    /// </summary>
    /// <param name="id">障害物ID</param>
    public GameObject LoadMinigameRolltheBallHurdleSet(int id, Vector3 vtPos)
    {
        // Returns the new object, or null when the mode differs, the ID is negative or the prefab
        // is missing.
        GameObject retobj = null;

        // ゲームモードがロールザボールの場合
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
        {
            if (0 <= id)
            {
                GameObject prefab = DownloadAssetManager.Instance.GetAsset<GameObject>("Hurdle"
                                                                                   , AssetBundleDefine.HurdleAssetBundleName("MinigameRushHurdle" + id));

                if (prefab != null)
                {
                    // 生成
                    GameObject gameObject = MonoBehaviour.Instantiate(prefab) as GameObject;
                    SetParent(gameObject);
                    gameObject.SetActive(true);
                    // 位置を指定
                    if (id != 0)
                    {
                        // ID 0 keeps its prefab position here too, but this loader never touches
                        // the default flag.
                        gameObject.transform.position = vtPos;
                    }

                    // 管理リストに登録
                    m_currentHurdleSet.Add(gameObject.GetComponent<HurdleSet>());

                    // The HurdleSet lookup above is added even if it is null, and the unload and
                    // search loops skip null entries.
                    retobj = gameObject;
                }
            }
        }

        return retobj;
    }

    /// <summary>
    /// ロールザボールの指定IDの障害物ロード
    /// </summary>
    /// <param name="id">障害物ID</param>
    public GameObject TempLoadMinigameBowlingRushHurdleSet(int id, Transform transform, Vector3 vtPos)
    {
        GameObject retobj = null;

        // ゲームモードがロールザボールの場合
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
        {
            if (0 <= id)
            {
                // The object is created under the given transform at the origin and is not added
                // to the tracked list, so UnloadCurrentHurdleSet does not remove it.
                retobj = Utility.InstantiatePanel("TempMinigameRolltheBall/Prefab/MinigameRushHurdle" + id, transform, Vector3.zero);
            }
        }

        return retobj;
    }

    /// <summary>
    /// 現在配置されている障害物削除
    /// </summary>
    public void UnloadCurrentHurdleSet()
    {
        int count = m_currentHurdleSet.Count;
        for (int i = 0; i < count; ++i)
        {
            if (m_currentHurdleSet[i] != null)
            {
                // DestroyImmediate removes the objects at once, so a search or a new load in the
                // same frame sees no leftovers.
                GameObject.DestroyImmediate(m_currentHurdleSet[i].gameObject);
                m_currentHurdleSet[i] = null;
            }
        }
        m_currentHurdleSet.Clear();

        // Clearing the flag lets the next request for ID 0 load the default set again.
        m_HurdleSetDefalut = false;
    }

    /// <summary>
    /// クエスチョンボックス指定の障害物取得
    /// </summary>
    /// 返却値 : 障害物
    public HurdleSet GetQuestionBoxHurdleSet()
    {
        // Returns the first tracked set, in load order, that has question box positions, or null
        // if none does.
        int count = m_currentHurdleSet.Count;
        for (int i = 0; i < count; ++i)
        {
            if (m_currentHurdleSet[i] != null)
            {
                // クエスチョンボックス指定を確認
                if (m_currentHurdleSet[i].IsQuestionBoxPosition())
                {
                    // 障害物
                    return m_currentHurdleSet[i];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// FixedUpdate()が呼ばれる直前に中断したい障害物を一時停止する
    /// </summary>
    public void PauseHurdle()
    {
        Animation[] anims = null;
        AnimationState state = null;

        int hurdleCount = m_currentHurdleSet.Count;
        for (int i = 0; i < hurdleCount; ++i)
        {
            // Only sets whose root is tagged "hurdle" are paused; others keep animating.
            if ((m_currentHurdleSet[i] != null) && (m_currentHurdleSet[i].tag.Equals("hurdle")))
            {
                anims = m_currentHurdleSet[i].GetComponentsInChildren<Animation>();
                if (anims == null)
                {
                    continue;
                }

                for (int j = 0; j < anims.Length; ++j)
                {
                    if (anims[j] == null || anims[j].clip == null)
                    {
                        continue;
                    }

                    // Only clips that are currently playing are frozen, by setting their speed to
                    // 0, which keeps their time.
                    if (!anims[j].isPlaying)
                    {
                        continue;
                    }

                    state = anims[j][anims[j].clip.name];
                    state.speed = 0.0f;
                }
            }
        }
    }

    /// <summary>
    /// 障害物を再開する
    /// </summary>
    public void ResumeHurdle()
    {
        Animation[] anims = null;
        AnimationState state = null;

        int hurdleCount = m_currentHurdleSet.Count;
        for (int i = 0; i < hurdleCount; ++i)
        {
            if ((m_currentHurdleSet[i] != null) && (m_currentHurdleSet[i].tag.Equals("hurdle")))
            {
                anims = m_currentHurdleSet[i].GetComponentsInChildren<Animation>();
                if (anims == null)
                {
                    continue;
                }

                for (int j = 0; j < anims.Length; ++j)
                {
                    if (anims[j] == null || anims[j].clip == null)
                    {
                        continue;
                    }

                    state = anims[j][anims[j].clip.name];
                    // Every default clip of a tagged set gets speed 1, including clips that were
                    // not paused, so any other speed is replaced.
                    state.speed = 1.0f;
                }
            }
        }
    }

    private void SetParent(GameObject go)
    {
        // The root is created on the first load and reused. If it has been destroyed, Unity's null
        // check makes the next call build a new one.
        if (m_Parent == null)
        {
            m_Parent = new GameObject("[ Hurdles ]");
            m_Parent.transform.position = Vector3.zero;
            m_Parent.transform.rotation = Quaternion.identity;
            m_Parent.transform.localScale = Vector3.one;
        }

        if (go != null)
        {
            // Assigning the parent keeps the world position, so the instance stays where the
            // prefab placed it until a loader sets the position.
            go.transform.parent = m_Parent.transform;
        }
    }
}
