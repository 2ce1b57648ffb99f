/*
 * Shows a ranking value in a popup panel by formatting it into the localized
 * PanelNationalSelected_LabelRanking text when SetRank is called.
 */
using UnityEngine;

public class PanelNationalSelected : UIPopupPanel 
{
    //----------------------------------------------
    // Private Value
    //----------------------------------------------
    public UILabel      labelRank;

    public void SetRank(int rank)
    {
        labelRank.text = Localization.Get("PanelNationalSelected_LabelRanking", rank);
    }
}
