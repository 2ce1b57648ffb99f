using UnityEngine;

/// <summary>
/// Scale factor of the current language's font, set whenever the localization changes fonts.
/// </summary>
public class UILabelScale : MonoBehaviour
{
	public static float ms_scaleFactor = 1f;
}
