/*
 * Declares an empty popup panel that adds nothing to UIPopupPanel.
 */
using UnityEngine;

public class PanelShopRecruitingPro : UIPopupPanel {
}
