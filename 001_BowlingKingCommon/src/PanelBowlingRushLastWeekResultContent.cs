/*
 * Fills one row of last week's results from a history entry, setting only the widgets that are
 * assigned. It shows a default portrait and replaces it with the social profile image when that
 * load finishes.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelBowlingRushLastWeekResultContent : MonoBehaviour {
	[SerializeField]
	private UILabel 	m_strRank;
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
	
	private CRankingUserHistory m_data;

	// Use this for initialization
	void Start () {
	}

	public void initialize(CRankingUserHistory data) {
		m_data = data;
		// Uses Unity's implicit bool on objects, which is false for an unassigned or destroyed
		// widget.
		if (m_strRank) {
			m_strRank.text = m_data.Ranking.ToString();
		}
		if (m_strName) {
			m_strName.text = m_data.Nick;
		}
		if (m_texFlag) {
			m_texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_data.CountryCode);
		}
		if (m_strLv) {
			m_strLv.text = m_data.i16Level.ToString();
		}
		if (m_texPortrait) {
			// 소셜 사진을 받아 갱신할때 사용할 기본 사진 일단 넣어상에
			m_texPortrait.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
			if (string.IsNullOrEmpty(m_data.FacebookUID) == false)
				FacebookManager.Instance.GetUserProfileTexture(m_data.FacebookUID, OnUserProfileTextureDelegate);
		}
		if (m_strPoint) {
			// A score of 0 prints as an empty string under this format.
			m_strPoint.text = m_data.Score.ToString("#,###");
		}
	}

	// 소셜 사진 로딩이 완료되면 갱신할 준비
	private void OnUserProfileTextureDelegate(bool success, Texture2D texture) {
		// Any failed load falls back to the default texture.
		if (success && m_texPortrait != null) {
			m_texPortrait.mainTexture = texture;
		} else if (m_texPortrait != null) {
			m_texPortrait.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
}
