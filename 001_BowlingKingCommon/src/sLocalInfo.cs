/*
 * Applies one locale's font settings: iIndex picks entries from the parallel arrays, and the font
 * loaded from Resources/Fonts is set, with its spacing, on every listed UIFont.
 */
using UnityEngine;

[System.Serializable]
public class sLocalInfo
{
    public UIFont[] arrUiFont;
    public string[] arrFontName;
    public Vector2[] arrSpace;
    public float[] arrFontScaleRev;

    public void SetLocal(int iIndex)
    {
        Font oFont = (Font)Resources.Load("Fonts/" + arrFontName[iIndex]);

        // A missing font returns before any UIFont or the scale factor changes.
        if (oFont == null)
        {
            return;
        }

        for (int iUiFontCount = arrUiFont.Length, i = 0; i < iUiFontCount; i++)
        {
            UIFont refoUiFont = arrUiFont[i];

            refoUiFont.dynamicFont = oFont;
            refoUiFont.verticalSpacing = (int)arrSpace[iIndex].y;
            refoUiFont.horizontalSpacing = (int)arrSpace[iIndex].x;

            // Assigned inside the loop with the same value each pass, so an empty arrUiFont leaves
            // it unchanged.
            UILabelScale.ms_scaleFactor = arrFontScaleRev[iIndex];
        }
    }
}
