/*
 * Declares a popup panel type that adds nothing to UIPopupPanel.
 */
using MiniJSON;

public class PanelPopupTierPieceGetChance : UIPopupPanel
{

}
