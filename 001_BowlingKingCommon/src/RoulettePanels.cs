/*
 * Two views of one roulette reward: a wheel slice and the result display. Each shows only the
 * child object that matches the reward type (Chip, Ball, Item as the size-up object, Ticket), and
 * fills that type's label or loads the ball icon from the Ball asset bundle.
 */
using UnityEngine;

public class PanelRoulettePiece : MonoBehaviour
{
	public GameObject goChip;
	public GameObject goBall;
	public GameObject goSizeup;
	public GameObject goTicket;
	public UILabel labelChip;
	public UITexture texBall;
	public UILabel labelSizeup;
	public UILabel labelTicket;

	public GameObject goGreenBack;
	public GameObject goRedBack;

	/// <summary>
	/// Ten slices of 36 degrees fill the circle; PanelRoulette makes slice numbers 0 to 9.
	/// </summary>
	private const float Angle_deg = 36.0f;
	
    /// <summary>
    /// Even numbers get the green back and odd numbers the red, so neighbouring slices alternate.
    /// The slice turns 36 degrees per number about the back axis and is renamed with three digits;
    /// for example, 7 becomes 007 at 252 degrees.
    /// </summary>
    public void Play(BKNetworkFrameworkCS.CReward reward, int pieceNumber)
	{
		if (goGreenBack != null)
		{
			goGreenBack.SetActive(pieceNumber % 2 == 0);
		}

		if (goRedBack != null)
		{
			goRedBack.SetActive(!(pieceNumber % 2 == 0));
		}

		SetReward(reward);

		if (gameObject != null)
		{
			gameObject.transform.Rotate(Vector3.back , Angle_deg * pieceNumber);
			gameObject.name = string.Format("{0:000}", pieceNumber);
		}
	}

    /// <summary>
    /// Can be called again on an existing slice, as RouletteAck does, because it sets the
    /// visibility of every type object each time. reward must not be null, and a ball without
    /// BallInfo keeps its previous texture.
    /// </summary>
    public void SetReward(BKNetworkFrameworkCS.CReward reward)
    {
        if (goChip != null)
        {
            goChip.SetActive(reward.Type == BKNetworkFrameworkCS.RewardType.Chip);
        }

        if (goBall != null)
        {
            goBall.SetActive(reward.Type == BKNetworkFrameworkCS.RewardType.Ball);
        }

        if (goSizeup != null)
        {
            goSizeup.SetActive(reward.Type == BKNetworkFrameworkCS.RewardType.Item);
        }

        if (goTicket != null)
        {
            goTicket.SetActive(reward.Type == BKNetworkFrameworkCS.RewardType.Ticket);
        }

        switch (reward.Type)
        {
            case BKNetworkFrameworkCS.RewardType.Chip:
                if (labelChip != null)
                {
					labelChip.text = Localization.Get("Number", reward.Value);
                }
                break;

            case BKNetworkFrameworkCS.RewardType.Ball:
                BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(reward.Key);
                if (ballInfo != null)
                {
                    if (texBall != null)
                    {
						texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(
							"Ball",
							AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId)
						);
                    }
                }
                break;

            case BKNetworkFrameworkCS.RewardType.Item:
                if (labelSizeup != null)
                {
                    labelSizeup.text = reward.Value.ToString();
                }
                break;

            case BKNetworkFrameworkCS.RewardType.Ticket:
                if (labelTicket != null)
                {
                    labelTicket.text = reward.Value.ToString();
                }
                break;
        }
    }
}


public class PanelRouletteResultReward : MonoBehaviour
{
    public GameObject goChip;
    public GameObject goBall;
    public GameObject goSizeup;
    public GameObject goTicket;
    public UILabel labelChip;
    public UITexture texBall;
    public UILabel labelSizeup;
    public UILabel labelTicket;

    public UILabel labelResult;

	[Header("Sound")]
	public AudioClip[]				resultAudioClips;

    /// <summary>
    /// All result clips start at the same moment. Every field is used without a null check, so all
    /// of them must be assigned. For Chip the result sentence reuses the formatted chip label; a
    /// ball without BallInfo leaves the previous icon and result text.
    /// </summary>
    public void Play(BKNetworkFrameworkCS.CReward reward)
    {
		foreach (var clip in resultAudioClips)
		{
			AudioManager.Instance.PlayAudioClip(clip, AudioType.Effect);
		}

        goChip.SetActive(reward.Type == BKNetworkFrameworkCS.RewardType.Chip);
        goBall.SetActive(reward.Type == BKNetworkFrameworkCS.RewardType.Ball);
        goSizeup.SetActive(reward.Type == BKNetworkFrameworkCS.RewardType.Item);
        goTicket.SetActive(reward.Type == BKNetworkFrameworkCS.RewardType.Ticket);

        switch (reward.Type)
        {
            case BKNetworkFrameworkCS.RewardType.Chip:
                labelChip.text = Localization.Get("Number", reward.Value);
                labelResult.text = Localization.Get("Roulette_RewardResult_Chip", labelChip.text);
                break;
            case BKNetworkFrameworkCS.RewardType.Ball:
                BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(reward.Key);
                if (ballInfo != null)
                {
					texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
					labelResult.text = Localization.Get("Roulette_RewardResult_Ball", ballInfo.Name);
                }
                break;
            case BKNetworkFrameworkCS.RewardType.Item:
                labelSizeup.text = reward.Value.ToString();
                labelResult.text = Localization.Get("Roulette_RewardResult_Item", reward.Value);
                break;
            case BKNetworkFrameworkCS.RewardType.Ticket:
                labelTicket.text = reward.Value.ToString();
                labelResult.text = Localization.Get("Roulette_RewardResult_Ticket", reward.Value);
                break;
        }
    }
}
