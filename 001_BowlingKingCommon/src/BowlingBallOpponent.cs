/*
 * Drives the opponent's ball display. It spawns a ball model from a downloaded asset bundle under
 * ballAssetRoot. When the ball enters a trigger tagged "bottom", it starts each child
 * BowlingBallAsset rolling and turns trails on. Reset returns the ball to the local pose captured
 * in Awake: it hides trails, applies BowlingDefine.defaultBallScale, re-enables renderers and
 * stops the child assets, so it can run between throws.
 */
using UnityEngine;


public class BowlingBallOpponent : MonoBehaviourObject
{
    public Transform ballAssetRoot = null;

    /// <summary>
    /// Local pose captured in Awake; Reset restores it, and SizeUp scales from m_resetScale.
    /// </summary>
    Vector3 m_resetPosition;
    Quaternion m_resetRotation;
    Vector3 m_resetScale;

    void Awake()
    {
        m_resetPosition = _transform.localPosition;
        m_resetRotation = _transform.localRotation;
        m_resetScale = _transform.localScale;
    }

    public GameObject AddBallAsset(string assetBundleId)
    {
        GameObject ball = null;
        // If the requested bundle has no "Ball" asset, the "Ball_1" bundle is used instead; that
        // fallback is not checked here, so ball may still be null and is tested below.
        if (null == DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallAssetBundleName(assetBundleId)))
        {
            ball = Instantiate(DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallAssetBundleName("Ball_1")));
        }
        else
        {
            ball = Instantiate(DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallAssetBundleName(assetBundleId)));
        }

        if (null != ball)
        {
            Utility.SetParentSaveChildLocalTranform(ballAssetRoot, ball.transform);
            // Spawned inactive; GetComponentsInChildren without includeInactive skips inactive
            // objects, so a BowlingBallAsset in this model is missed by Roll, SetVisible and Stop
            // until something activates it.
            ball.SetActive(false);
        }

        return ball;
    }

    public void SizeUp(float size)
    {
        // Multiplies the Awake scale, so calls don't compound: with reset scale 1, SizeUp(1.5)
        // then SizeUp(2) gives 2, not 3.
        _transform.localScale = m_resetScale * size;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("bottom"))
        {
            Roll();
        }
    }

    public void Roll()
    {
        BowlingBallAsset[] ballAssets = GetComponentsInChildren<BowlingBallAsset>();
        if (ballAssets != null)
        {
            for (int i = 0; i < ballAssets.Length; ++i)
            {
                if (ballAssets[i] == null)
                {
                    continue;
                }
                ballAssets[i].Roll();
            }
        }

        SetTrailRenderer(true);
    }

    public void Reset()
    {
        SetTrailRenderer(false);

        _transform.localPosition = m_resetPosition;
        _transform.localRotation = m_resetRotation;
        SizeUp(BowlingDefine.defaultBallScale);

        SetVisible(true);

        Stop();
    }

    private void SetTrailRenderer(bool enabled)
    {
        // Trails are searched under ballAssetRoot, whereas the ball assets in Roll, SetVisible and
        // Stop are searched under this object.
        TrailRenderer[] trailRenderers = ballAssetRoot.GetComponentsInChildren<TrailRenderer>();
        if (trailRenderers != null)
        {
            for (int i = 0, max = trailRenderers.Length; i < max; ++i)
            {
                if (null != trailRenderers[i])
                {
                    trailRenderers[i].enabled = enabled;
                }
            }
        }
    }

    public void SetVisible(bool visible)
    {
        BowlingBallAsset[] ballAssets = GetComponentsInChildren<BowlingBallAsset>();
        foreach (BowlingBallAsset ballAsset in ballAssets)
        {
            Renderer r = ballAsset.GetComponent<Renderer>();
            r.enabled = visible;
        }
    }

    void Stop()
    {
        BowlingBallAsset[] ballAssets = GetComponentsInChildren<BowlingBallAsset>();
        foreach (BowlingBallAsset ballAsset in ballAssets)
        {
            ballAsset.Stop();
        }
    }
}
