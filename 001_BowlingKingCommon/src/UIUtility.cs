using System.Collections;
using UnityEngine;

/// <summary>
/// Small helpers shared by the UI panels.
/// </summary>
public static class UIUtility
{
	public delegate void VoidDelegate();

	/// <summary>
	/// The text a name label should show: the name, or the UID when the name is empty.
	/// </summary>
	public static string SetLabelTextPossible(UILabel label, string name, string uid)
	{
		if (string.IsNullOrEmpty(name))
			return uid;
		return name;
	}

	public static void SetUserName(UILabel label, string name)
	{
		if (label != null)
			label.text = name;
	}

	/// <summary>
	/// min and max are both inclusive; with no max only the lower bound counts.
	/// </summary>
	public static bool IsConditionValueOk(long value, long min, long max = long.MaxValue)
	{
		return min <= value && value <= max;
	}

	/// <summary>
	/// Counts the label from start to end between startTime and endTime (seconds from now), then
	/// calls delegateEnd. isNumberFormat writes the value through the "Number" text.
	/// </summary>
	public static IEnumerator ChipLabelAnim(UILabel label, float startTime, float endTime, long start, long end, bool isNumberFormat = true, VoidDelegate delegateEnd = null)
	{
		SetNumber(label, start, isNumberFormat);
		if (startTime > 0f)
			yield return new WaitForSeconds(startTime);

		float duration = endTime - startTime;
		float elapsed = 0f;
		while (elapsed < duration)
		{
			yield return null;
			elapsed += Time.deltaTime;
			float rate = Mathf.Clamp01(elapsed / duration);
			SetNumber(label, start + (long)((end - start) * (double)rate), isNumberFormat);
		}

		SetNumber(label, end, isNumberFormat);
		if (delegateEnd != null)
			delegateEnd();
	}

	private static void SetNumber(UILabel label, long value, bool isNumberFormat)
	{
		if (label == null)
			return;
		label.text = isNumberFormat ? Localization.Get("Number", value) : value.ToString();
	}

	/// <summary>
	/// Moves the scroll view on go so that its local position becomes targetPos: at once, or with
	/// a spring when isInstant is false.
	/// </summary>
	public static void ScrollViewMoveRelative(GameObject go, Vector3 targetPos, bool isInstant)
	{
		UIScrollView scrollView = go.GetComponent<UIScrollView>();
		if (scrollView == null)
			return;

		targetPos.z = go.transform.localPosition.z;
		if (isInstant)
		{
			scrollView.MoveRelative(targetPos - go.transform.localPosition);
			scrollView.RestrictWithinBounds(true);
		}
		else
		{
			SpringPanel.Begin(go, targetPos, 8f);
		}
	}

	/// <summary>
	/// Shows the icon of a reward: a sprite for currencies and in-game items, the ball icon texture
	/// for a ball when a texture is given.
	/// </summary>
	public static void SetRewardImage(CommonDefine.RewardCostType type, int itemId, UISprite sprite, UITexture texture = null)
	{
		string spriteName = string.Empty;
		switch (type)
		{
		case CommonDefine.RewardCostType.Gold:		spriteName = "GiftBoxCashIcon";		break;
		case CommonDefine.RewardCostType.Chip:		spriteName = "GiftBoxChipIcon";		break;
		case CommonDefine.RewardCostType.Ticket:	spriteName = "GiftBoxTicketIcon";	break;
		case CommonDefine.RewardCostType.Diamond:	spriteName = "GiftBoxDiamondIcon";	break;
		case CommonDefine.RewardCostType.Stamina:	spriteName = "GiftBoxHeartIcon";	break;
		case CommonDefine.RewardCostType.ConsumeItem:
			// Item 4 is size up, 5 is no gutter
			if (itemId == 4)
				spriteName = "GiftBoxSizeUpIcon";
			else if (itemId == 5)
				spriteName = "GiftBoxNoGutterIcon";
			break;
		case CommonDefine.RewardCostType.Ball:
			BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(itemId);
			if (texture != null && ballInfo != null)
			{
				texture.gameObject.SetActive(true);
				texture.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
				if (sprite != null)
					sprite.gameObject.SetActive(false);
				return;
			}
			break;
		}

		if (sprite == null)
			return;
		sprite.gameObject.SetActive(true);
		sprite.spriteName = spriteName;
		if (texture != null)
			texture.gameObject.SetActive(false);
	}
}
