/*
 * Shows a promotion image loaded from a URL; tapping it opens a link, sends a Regist event and
 * closes the panel. SetData must be called before the panel comes in, because OnIn starts the load
 * from the stored URL.
 */
using UnityEngine;

public class PanelPopupCrossPromotion : UIPopupPanel
{
    public UITexture texImage;

    public GameObject btnImage;

    private string m_imgUrl;
    private string m_url;

    void Awake()
	{
        UIEventListener.Get(btnImage).onClick = OnClickFunction;
	}

    protected override void OnIn(bool isFirstCall)
    {
        WWWManager.Instance.LoadWWWAsync(m_imgUrl, true, false, OnIconTextureCallback);
    }

    public void SetData(string imgUrl, string url)
    {
        m_imgUrl = imgUrl;
        m_url = url;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnImage)
        {
            Application.OpenURL(m_url);

            //이벤트 전송
            CrossPromotionManager.Instance.SendPromotionEvent(BraveRix.CPM_EventType.Regist);

            Out();
        }
    }

    private void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
    {
        // A failed or textureless load leaves the previous texture in place.
        if (texImage != null && WWWManager.IsSuccessWWWObject(wwwObject) && wwwObject.Texture != null)
        {
            texImage.mainTexture = wwwObject.Texture;
        }
    }
}
