/*
 * Fills one ranking row of the Bowling Rush list and also serves as the lobby's pinned row for the
 * player. initializeMeDefault fills it from the local account before server data arrives.
 * initialize fills it from a ranking entry, shows a medal for ranks 1 to 3 and a number otherwise,
 * and highlights the player's own row. For other players it shows a default portrait and swaps in
 * the social profile image when that load finishes.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelBowlingRushContent : MonoBehaviour {
	[SerializeField]
	private UISprite m_sprMedal;
	[SerializeField]
	private UITexture m_texFlag;
	[SerializeField]
	private UILabel 	m_strLv;
	[SerializeField]
	private UITexture m_texPortrait;
	[SerializeField]
	private UILabel 	m_strName;
	[SerializeField]
	private UILabel 	m_strPoint;
	[SerializeField]
	private UILabel 	m_strRank;
	[SerializeField]
	private GameObject 	m_obFocus;

	private CRankingUserData m_data;

	void Awake() {
	}

	// Use this for initialization
	void Start () {
	}


	public void initializeMeDefault(int score) {
		m_strName.text = AccountManager.Instance.Name;
		// Zero or a negative score shows "0", because "#,###" would print an empty string for 0.
		m_strPoint.text = score > 0 ? score.ToString("#,###") : "0";
		m_texPortrait.mainTexture = AccountManager.Instance.ProfileTexture;
		m_strLv.text = AccountManager.Instance.Level.ToString();
		m_texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
	}

	public void initialize(CRankingUserData data, bool isMe = false) {
		m_data = data;

		if (m_sprMedal != null) {
			// Medal and rank label are only toggled when a medal sprite is assigned; without one
			// the rank text is never set.
			m_sprMedal.gameObject.SetActive(m_data.Ranking >= 1 && m_data.Ranking <= 3);
			m_strRank.gameObject.SetActive(!m_sprMedal.gameObject.activeSelf);

			if (m_sprMedal.gameObject.activeSelf) {
				string[] medalSprName = new string[] { "MedalGold", "MedalSilver", "MedalBronze" };
				// Ranking 2 maps to index 1, giving "MedalSilver".
				m_sprMedal.spriteName = medalSprName[m_data.Ranking - 1];
				m_sprMedal.MakePixelPerfect();
			} else {
				m_strRank.text = m_data.Ranking.ToString();
			}
		}
		if (m_strName != null) {
			m_strName.text = m_data.Nick;
		}
		if (m_texFlag != null) {
			m_texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_data.CountryCode);
		}
		if (m_strLv != null) {
			m_strLv.text = m_data.Level.ToString();
		}
		if (m_strPoint != null) {
			// Unlike initializeMeDefault, a score of 0 prints as an empty string here.
			m_strPoint.text = m_data.Score.ToString("#,###");
		}
		if (m_texPortrait != null) {
			if (isMe) {
				m_texPortrait.mainTexture = AccountManager.Instance.ProfileTexture;
			} else {
				// 친구의 프로필 이미지를 보기전에 디폴트 이미지를 넣어주고 이미지가 new 되는데로 갈아 끼우기
				m_texPortrait.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
				if (string.IsNullOrEmpty(m_data.FacebookUID) == false)
					FacebookManager.Instance.GetUserProfileTexture(m_data.FacebookUID, OnUserProfileTextureDelegate);
			}
		}
		if (m_obFocus != null) {
			m_obFocus.SetActive(isMe);
		}
	}

	// 유저 현재 사진을 갱신할 준비
	private void OnUserProfileTextureDelegate(bool success, Texture2D texture) {
		// A failed load falls back to the default texture.
		if (success && m_texPortrait != null) {
			m_texPortrait.mainTexture = texture;
		} else if (m_texPortrait != null) {
			m_texPortrait.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
}
