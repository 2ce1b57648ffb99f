/*
 * Shows one player's header in a single-player game: profile picture, name, level, chip count,
 * experience bar, country flag and win streak. Play binds a BowlingPlayer and fills every widget
 * once, starting from the default profile texture. While online, Update then polls the bound
 * player each frame, swapping in its profile texture the first time it is non-null and rewriting
 * the chip label whenever the chip count changes. In the offline game phase the chip and flag
 * widgets are hidden, polling stops and the profile button does nothing.
 */
using UnityEngine;

public class PanelGameTopSinglePlayer : MonoBehaviour
{
	public UITexture texProfile;
	public UILabel labelName;
	public UILabel labelLevel;
	public UISprite spriteExp;
	public UITexture texFlag;
	public UILabel labelChip;
    public GameObject winStreak;
    public UILabel labelWinStreak;

    public GameObject btnProfile;

    public GameObject nationalPlayer;

    public GameObject m_Chip;
    public GameObject m_imageOnline;
    public GameObject m_imageOffline;

    private bool m_isOffline = false;

    private BowlingPlayer m_bowlingPlayer = null;

    private bool m_isLoadProfile = false;

    /// <summary>
    /// Last chip count written to the label; Play sets -1 so the first online poll differs from any
    /// non-negative count and rewrites the label.
    /// </summary>
    private long m_lastChip = 0;

    void Awake()
    {
        UIEventListener.Get(btnProfile).onClick = OnClickFunction;
    }

    void Update()
    {
        if (!m_isOffline)
        {
            UpdateProfile();
            UpdateChip();
        }
    }

    private void UpdateProfile()
    {
        if (m_bowlingPlayer == null)
        {
            return;
        }

        // Until the player's texture is non-null, the default texture set by Play stays; the flag
        // then stops further assignments until the next Play.
        if (!m_isLoadProfile && m_bowlingPlayer.ProfileTexture != null)
        {
            texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
            m_isLoadProfile = true;
        }
    }

    private void UpdateChip()
    {
        if (m_bowlingPlayer == null)
        {
            return;
        }

        if (m_lastChip != m_bowlingPlayer.Chip)
        {
            labelChip.text = Localization.Get("Number",m_bowlingPlayer.Chip);
            m_lastChip = m_bowlingPlayer.Chip;
        }
    }


    public void Play(BowlingPlayer bowlingPlayer)
	{
        m_lastChip = -1;
        m_isLoadProfile = false;
        m_bowlingPlayer = bowlingPlayer;

        texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        labelName.text = bowlingPlayer.Name;
        labelLevel.text = bowlingPlayer.Level.ToString();
		labelChip.text = Localization.Get("Number",bowlingPlayer.Chip);
		// The float casts avoid integer division, e.g. Exp 30 and MaxExp 120 give 0.25; Clamp01
		// keeps the fill at 1 when Exp exceeds MaxExp.
		spriteExp.fillAmount = Mathf.Clamp01(( float )bowlingPlayer.Exp / ( float )bowlingPlayer.MaxExp);        
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(bowlingPlayer.CountryCode);

        // The badge appears only from two consecutive wins upward, though the label text is always
        // updated.
        winStreak.SetActive((bowlingPlayer.CurrentWinStreak > 1));
        labelWinStreak.text = bowlingPlayer.CurrentWinStreak.ToString();

        if (nationalPlayer != null)
        {
            nationalPlayer.SetActive(false);
        }

        if (PhaseManager.Instance.isOfflineGamePhase())
        {
            m_isOffline = true;
        }
        else
        {
            m_isOffline = false;
        }

        if (m_Chip != null)
        {
            m_Chip.SetActive(!m_isOffline);
        }
        if (m_imageOnline != null)
        {
            m_imageOnline.SetActive(!m_isOffline);
        }

        if (m_imageOffline != null)
        {
            m_imageOffline.SetActive(m_isOffline);
        }

        texFlag.gameObject.SetActive(!m_isOffline);
    }

	public void Stop()
	{
	}

    void OnClickFunction(GameObject go)
    {
        if(go == btnProfile && !PhaseManager.Instance.isOfflineGamePhase())
            PopupUI.Instance.OpenMyProfilePopup();
    }
}
