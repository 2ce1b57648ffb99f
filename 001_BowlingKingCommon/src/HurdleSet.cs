using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 障害物セット
/// </summary>
public class HurdleSet : MonoBehaviourObject
{
    /// <summary>
    /// クエスチョンボックスの位置リスト
    /// </summary>
    private List<Vector3> m_questionBoxPositions = new List<Vector3>();

    /// <summary>
    /// 起動時処理
    /// </summary>
    void Awake()
    {
        // 障害物を再生する
        HurdleBase[] hurdles = GetComponentsInChildren<HurdleBase>();
        // Awake runs before the loaders set the position, so the positions stored below are kept
        // relative to the set and converted to world space when they are read.
        foreach (HurdleBase hurdle in hurdles)
        {
            hurdle.Play();
        }

        // クエスチョンボックスの位置を記憶
        QuestionBoxPosition[] qs = GetComponentsInChildren<QuestionBoxPosition>();
        foreach (QuestionBoxPosition q in qs)
        {
            m_questionBoxPositions.Add(transform.InverseTransformPoint(q.transform.position));
        }
    }

    /// <summary>
    /// クエスチョンボックスのポジションを返す
    /// </summary>
    /// 返却値 : クエスチョンボックスのポジション
    public Vector3 GetQuestionBoxPosition()
    {
        // クエスチョンボックスのポジションが格納されて無かったら
        if (m_questionBoxPositions == null)
        {
            // 初期値を返す
            return BowlingDefine.default_questionbox_position;
        }

        // クエスチョンボックスのポジションが格納されていなかったら
        if (m_questionBoxPositions.Count == 0)
        {
            // 初期値を返す
            return BowlingDefine.default_questionbox_position;
        }

        // ランダムにポジションを返す
        return transform.TransformPoint(m_questionBoxPositions[UnityEngine.Random.Range(0, m_questionBoxPositions.Count)]);
    }

    /// <summary>
    /// クエスチョンボックスポジションの有無
    /// </summary>
    public bool IsQuestionBoxPosition()
    {
        // This stays false until Awake has run.
        return (m_questionBoxPositions.Count > 0) ? true : false;
    }

    /// <summary>
    /// MeshColliderのトリガー判定の設定
    /// </summary>
    /// <param name="isTrigger">トリガーの可否判定</param>
    public void MeshColliderIsTriggerSetting(bool isTrigger)
    {
        // Colliders on inactive children are not found, so they keep their setting.
        MeshCollider[] meshColliders = _transform.GetComponentsInChildren<MeshCollider>();
        if (null != meshColliders && 0 < meshColliders.Length)
        {
            for (int i = 0; i < meshColliders.Length; i++)
            {
                if (meshColliders[i] == null)
                {
                    continue;
                }

                // Non-Convexはトリガー判定できないため、トリガー時はConvexにする
                meshColliders[i].convex = isTrigger;
                // Both flags follow isTrigger, so turning it off also makes the collider
                // non-convex again.
                meshColliders[i].isTrigger = isTrigger;
            }
        }
    }
}
