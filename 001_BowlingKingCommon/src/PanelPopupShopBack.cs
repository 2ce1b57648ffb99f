/*
 * Controls the bottom area and the text shown in the shop. Depending on AccountManager flags it
 * shows either m_goNoKRText or m_Label, and m_Label appears only when both IsDeliberate and
 * IsADFree are set. SetShopText shows the one category object that matches the shop state. When
 * the state is Shop and a free-pack reward can be received, ActiveFreePackObj shows the free pack
 * and the bottom and hides both texts. SetVisibleBottom and SetShopText then leave everything else
 * unchanged.
 */
using UnityEngine;

public class PanelPopupShopBack : UIPopupPanel
{
    public GameObject m_goNoKRText = null;
    public GameObject m_Bottom = null;
    public UILabel m_Label = null;
    public GameObject goCash = null;
    public GameObject goChip = null;
    public GameObject goStamina = null;
    public GameObject goItem = null;
    public GameObject goTicket = null;
    public GameObject goDiamond = null;

    public GameObject goFreePack = null;

    void Awake()
    {
        // The bottom starts hidden. ActiveShopText, run on OnIn, shows it again when IsDeliberate
        // is false.
        if (m_Bottom != null)
            m_Bottom.SetActive(false);
    }

    protected override void OnIn(bool isFirstCall)
    {
        ActiveShopText();
    }

    public void SetVisibleBottom(bool visible, ShopUI.State eState = ShopUI.State.None)
    {
        // 상점일 때만 작동
        if (eState == ShopUI.State.Shop)
        {
            // 사행성 프리팩을 가지고 있으면 이함수를 작동하지 않음
            if (false == ActiveFreePackObj())
            {
                // In the Shop state, visibility is applied only when no free pack is available;
                // otherwise ActiveFreePackObj has already forced the bottom on.
                if (m_Bottom != null)
                    m_Bottom.SetActive(visible);

                ActiveShopText();
            }
        }
        else
        {
            // Outside the Shop state, the free pack is not checked, and ActiveShopText then hides
            // it.
            if (m_Bottom != null)
                m_Bottom.SetActive(visible);

            ActiveShopText();
        }
    }

    public void SetShopText(ShopUI.State eState)
    {
        // Shop 상태, 사행성 프리팩 오브젝트가 활성화되어 있으면 문구 초기화 하지 않음
        if (eState == ShopUI.State.Shop && ActiveFreePackObj()) return;

        ActiveShopText();
        // All six category objects are hidden first so that at most one stays visible. States
        // without a case, such as None or Shop, leave them all hidden.
        goCash.SetActive(false);
        goChip.SetActive(false);
        goStamina.SetActive(false);
        goItem.SetActive(false);
        goTicket.SetActive(false);
        goDiamond.SetActive(false);
        switch (eState)
        {
            case ShopUI.State.Cash:
                goCash.SetActive(true);
                break;
            case ShopUI.State.Chip:
                goChip.SetActive(true);
                break;
            case ShopUI.State.Stamina:
                goStamina.SetActive(true);
                break;
            case ShopUI.State.Power:
                goItem.SetActive(true);
                break;
            case ShopUI.State.Ticket:
                goTicket.SetActive(true);
                break;
            case ShopUI.State.Diamond:
                goDiamond.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// 보상을 받을 수 있으면 Active True 아니면 False
    /// </summary>
    /// <returns></returns>
    public bool ActiveFreePackObj()
    {
        // This call changes visibility as well as reporting it: a true result turns on the bottom
        // and the free pack and hides both texts.
        if (AccountManager.Instance.CanRecvFreePackReward())
        {
            if (m_Bottom != null)
                m_Bottom.SetActive(true);
            if (goFreePack != null)
                goFreePack.SetActive(true);
            m_goNoKRText.SetActive(false);
            m_Label.gameObject.SetActive(false);
            return true;
        }
        else
        {
            if (goFreePack != null)
                goFreePack.SetActive(false);

            return false;
        }
    }

    void ActiveShopText()
    {
        if (AccountManager.Instance.IsDeliberate)
        {
            m_goNoKRText.SetActive(false);
            m_Label.gameObject.SetActive(AccountManager.Instance.IsADFree);
        }
        else
        {
            // Because ActiveShopText runs after SetVisibleBottom's own change, a false passed
            // there is overridden here when IsDeliberate is false.
            m_Bottom.SetActive(true);
            m_goNoKRText.SetActive(true);
            m_Label.gameObject.SetActive(false);
        }

        // The free pack is hidden on every call, so it stays visible only if ActiveFreePackObj
        // runs afterwards.
        if (goFreePack != null)
            goFreePack.SetActive(false);
    }
}
