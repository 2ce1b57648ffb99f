/*
 * Builds asset bundle names from an asset id. The constants hold category ids and shared suffixes,
 * and each static method returns the id either unchanged or with one suffix appended. Nothing is
 * stored, so the methods can be called in any order, and each result depends only on the arguments
 * passed in.
 */
using UnityEngine;

public class AssetBundleDefine
{
#region // stage
	public const string stage_asset = "stage";
	public const string stage_bar_name = "bar";
	public const string stage_smallbar_name = "smallbar";
	public const string stage_emblem_name = "emblem";
	public const string stage_icon_name = "flagicon";
	public const string stage_subcategory_name = "subcategory";
	public const string stage_audio_name = "audio";
    public const string stage_bowling_rush = "Stage_BowlingRush";
    #endregion

    #region // character
    public const string Char_assetid = "Character";
    #endregion

    #region // pin
    public const string pin_assetid = "Pin";
    #endregion

    #region // ball
    public const string ball_assetid = "Ball";
    #endregion

    #region // lane ( course) asset
    public const string lane_assetid = "Lane";
    #endregion

    #region // hurdle
    public const string hurdle_assetid = "Hurdle";
    #endregion

    #region // ChallengeSaga

    public const string ChallengeSaga_assetid = "ChallengeSaga";

    #endregion

    #region // etc
    /// <summary>
    /// These suffixes are shared across categories. Pins, balls and lanes all append the same
    /// "_icon", and pins and lanes share "_fullicon" and "_shopimage". The category never appears
    /// in the result, so two categories give the same bundle name for the same asset id.
    /// </summary>
    public const string _info = "_info";
    public const string _icon = "_icon";

    public const string _fullicon = "_fullicon";
    public const string _shopimage = "_shopimage";
    public const string _iconeffect = "_iconeffect";
	#endregion
	
#region // PinAssetBundleName
	/// <summary>
	/// C# concatenates a null id as an empty string. This method and the other suffix builders then
	/// return the bare suffix, for example "_info".
	/// </summary>
	public static string PinAssetInfoAssetBundleName(string assetId)
	{
		return assetId + _info;
	}

	/// <summary>
	/// The pin number is formatted without padding. For id "A", pin 3 gives "A_3" and pin 10 gives
	/// "A_10", while a negative number keeps its sign, as in "A_-1".
	/// </summary>
	public static string PinAssetBundleName(string assetId, int pinNumber)
	{
		return assetId + "_" + pinNumber;
	}

    public static string PinIconAssetBundleName(string assetId)
    {
        return assetId + _icon;
    }

    public static string PinFullIconAssetBundleName(string assetId)
    {
        return assetId + _fullicon;
    }

    public static string PinShopImageAssetBundleName(string assetId)
    {
        return assetId + _shopimage;
    }
#endregion

#region // Ball
    /// <summary>
    /// The main ball bundle uses the id itself as its name, as do the saga map, hurdle, lane and
    /// character builders below. Unlike the suffix builders, these return null for a null id.
    /// </summary>
    public static string BallAssetBundleName(string assetId)
    {
        return assetId;
    }
    public static string BallIconAssetBundleName(string assetId)
    {
        return assetId + _icon;
    }

    public static string BallIconEffectAssetBundleName(string assetId)
    {
        return assetId + _iconeffect;
    }
#endregion


#region // challengemap
    public static string SagaMapAssetBundleName(string assetId)
    {
        return assetId;
    }
    #endregion

#region // hurdle

    public static string HurdleAssetBundleName(string assetId)
    {
        return assetId;
    }

#endregion
#region // lane

    public static string LaneAssetBundleName(string assetId)
    {
        return assetId;
    }
#endregion

#region // lane thumbnail and topicon and effect icon
    public static string LaneIconAssetBundleName(string assetId)
    {
        return assetId + _icon;
    }

    public static string LaneFullIconAssetBundleName(string assetId)
    {
        return assetId + _fullicon;
    }

    public static string LaneShopImageAssetBundleName(string assetId)
    {
        return assetId + _shopimage;
    }
#endregion


#region // Character Prefab
    public static string CharacterAssetBundleName(string assetId)
    {
        return assetId;
    }

    /// <summary>
    /// The character suffixes are inline literals rather than the shared constants above. Changing
    /// a constant therefore leaves these names as they are.
    /// </summary>
    public static string CharacterModelTexAssetBundleName(string assetId)
    {
        return assetId + "_modeltex";
    }

    public static string CharacterCardIconAssetBundleName(string assetId)
    {
        return assetId + "_cardicon";
    }

    public static string CharacterAudioIntroVoiceAssetBundleName(string assetId)
    {
        return assetId + "_audiointrovoice";
    }

    public static string CharacterAudioStrikeVoiceAssetBundleName(string assetId)
    {
        return assetId + "_audiostrikevoice";
    }
#endregion
}
