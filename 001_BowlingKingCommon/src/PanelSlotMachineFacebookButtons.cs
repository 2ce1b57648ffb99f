/*
 * Shows the page-like button only while the PlayerPrefs key "FBLike" is 0 or absent, checked on
 * each enable. A click likes the page and hides the button when logged into Facebook; otherwise it
 * starts a login.
 */
using UnityEngine;

public class PanelSlotMachineFacebookButtons : MonoBehaviour
{
    public GameObject btnLike;

    void Awake()
    {
        UIEventListener.Get(btnLike).onClick = OnClickFunction;
    }

    void OnEnable()
    {
        UpdateButton();
    }

    void OnDisable()
    {
    }

    void UpdateButton()
    {
        bool isNone = (PlayerPrefs.GetInt("FBLike", 0) <= 0);
        btnLike.SetActive(isNone);
    }

    void OnClickFunction(GameObject go)
    {
        if (btnLike == go)
        {
            if (AccountManager.Instance.IsFacebookLogin)
            {
                FacebookManager.Instance.FacebookPageLike();
                btnLike.SetActive(false);
            }
            else
                FacebookManager.Instance.Login(null, true);
        }
    }
}
