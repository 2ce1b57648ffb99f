/*
 * Shows an update button only when AccountManager reports a selective update and no friend game is
 * running, and opens the new-update popup when the button is clicked.
 */
using UnityEngine;

public class PanelNewUpdateIconT : UIPopupPanel
{
    public GameObject btnUpdate;

    void Awake()
    {
        UIEventListener.Get(btnUpdate).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        // Visibility is rechecked on every opening.
        UpdateIconPosition();
    }

    private void UpdateIconPosition()
    {
        bool bIsActive = AccountManager.Instance.IsSelectiveUpdate && !GameManager.Instance.IsWithFriendGame();
        btnUpdate.SetActive(bIsActive);
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnUpdate)
        {
            PopupUI.Instance.OpenNewUpdatePopup(null);
        }
    }
}
