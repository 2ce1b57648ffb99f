/*
 * Shows or hides the bowling-alley tab. If the tab is shown but the player owns none of the listed
 * alleys, it stays visible with only the ready label, and the sub-category and alley views are
 * hidden.
 */
using UnityEngine;

public class PanelShopBallBowlingAlley : MonoBehaviour
{
    public PanelShopBallTapAlley m_Alley;
    public GameObject m_SubCategory;
    public UILabel m_labelReady;

    public void SetActive(bool active)
    {
        this.gameObject.SetActive(active);

        if (active && !ValidBowlingAlley())
            active = false;

        if (m_labelReady != null)
            m_labelReady.gameObject.SetActive(!active);
        if (m_SubCategory)
        {
            m_SubCategory.SetActive(active);
        }
        if (m_Alley)
        {
            m_Alley.SetActive(active);
        }
    }

    public void DestoryObject()
    {
        if (m_Alley != null)
        {
            m_Alley.DestoryObject();
        }
    }

    /// <summary>
    /// Returns true at the first non-null alley info whose equipment group the player owns. An
    /// empty list returns false.
    /// </summary>
    bool ValidBowlingAlley()
    {
        bool valid = false;
        var infos = ShopInfoManager.Instance.GetBowlingAlleyInfos();
        for (int i = 0; i < infos.Count; ++i)
        {
            if (infos[i] == null)
                continue;

            if (!EquipmentManager.Instance.IsMyEquipmentGroup(infos[i]))
                continue;

            valid = true;
            break;
        }

        return valid;
    }
}
