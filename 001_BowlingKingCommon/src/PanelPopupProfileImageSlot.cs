/*
 * One selectable profile image slot: it keeps its index, a callback that takes that index and a
 * spring flag, and a blue selected tint set against a white default.
 */
using UnityEngine;

public class PanelPopupProfileImageSlot : MonoBehaviourObject
{
    public delegate void OnSelectSlot(int slot_index, bool spring );

    public GameObject m_CheckMark;
    public UISprite m_ProfileRing; // 유저 프로필 테두리 이미지
    public UITexture m_ProfileTexture; // 유저 프로필 이미지

    private int m_SlotIndex;
    private OnSelectSlot m_OnSeletSlot = null;

    private Color m_SelectColor = new Color(0.16f, 0.35f, 0.8f, 1f);
    private Color m_DefaultColor = Color.white;
}
