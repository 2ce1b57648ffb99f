/*
 * Shows the player's profile header: name, picture, country flag, level and an experience bar.
 * UpdateLevel rewrites the level text and bar fill only when they differ from the cached values.
 * The fill is Exp divided by MaxExp, clamped to the range 0 to 1, e.g. 30 of 120 gives 0.25. Awake
 * routes clicks on the stamina button to OnClickFunction.
 */
using UnityEngine;

public class PanelSingleMapT : UIPopupPanel
{
	public UILabel labelName;
	public UITexture texProfile;
	public UILabel labelLevel;
	public UISprite spriteExp;
    public UITexture texFlag;

    public GameObject btnStamina;

	private int m_lastLevel = -1;
	private int m_lastExp = -1;

	private void Awake()
	{
		UIEventListener.Get(btnStamina).onClick = OnClickFunction;
	}

	void Start()
	{

	}

	void Update()
	{

	}

	private void UpdateProfile()
	{
		labelName.text = UIUtility.SetLabelTextPossible(labelName, AccountManager.Instance.Name, AccountManager.Instance.UID);
		texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
	}

	private void UpdateLevel()
	{
		if (AccountManager.Instance.Level != m_lastLevel)
		{
			labelLevel.text = AccountManager.Instance.Level.ToString();
			m_lastLevel = AccountManager.Instance.Level;
		}

		if (m_lastExp != AccountManager.Instance.Exp)
		{
			spriteExp.fillAmount = Mathf.Clamp01((float)AccountManager.Instance.Exp / (float)AccountManager.Instance.MaxExp);
			m_lastExp = AccountManager.Instance.Exp;
		}
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnStamina)
		{
		}
	}
}
