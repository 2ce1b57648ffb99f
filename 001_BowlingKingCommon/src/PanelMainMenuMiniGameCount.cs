/*
 * Shows a badge with the number of minigame plays available. The number is summed from
 * AccountManager's per-minigame counts, with some minigames excluded by A/B test flags and account
 * state. The badge is set on enable and then updated whenever the computed number changes. The
 * whole object is hidden during a game with friends.
 */
using UnityEngine;

public class PanelMainMenuMiniGameCount : MonoBehaviourObject 
{
	public GameObject countObject;
	public UILabel labelCount;
	
	private int m_count;
	
	#region Unity Game Cycle
	void OnEnable()
	{
		Play(GetMiniGameMaxCount());
		
		SetActive(!GameManager.Instance.IsWithFriendGame());
	}
	
	void Update()
	{
		int count = GetMiniGameMaxCount();
		// The badge text is rewritten only when the value changes, rather than every frame.
		if(m_count != count)
		{
			Play(count);
		}
	}
	#endregion
	
	private void Play(int count)
	{
		m_count = count;
		
		countObject.SetActive((m_count > 0));
		labelCount.text = m_count.ToString();
	}
	
	private int GetMiniGameMaxCount()
	{
		int count = 0;
		
		int jackpotKingCount = AccountManager.Instance.MinigameJackpotKingPossibleCount;
		int playCount = AccountManager.Instance.MinigamePlayPossibleCount;
		int rouletteCount = AccountManager.Instance.MinigameRoulettePossibleCount;
		int rushCount = AccountManager.Instance.MinigameRushPossibleCount;
		
		// Jackpot King plays are left out when its A/B version is 2, and Rush plays are left out
		// when Rush is disabled.
		if(ABTestManager.Instance.GetJackpotKingNewVersion == 2)
		{
			jackpotKingCount = 0;
		}
		if(ABTestManager.Instance.GetBowlingRushEnable == false)
		{
			rushCount = 0;
		}
		
		// A deliberate account counts only Jackpot King and Rush. For example, with play 2,
		// roulette 1, jackpot 3 and rush 1, a normal account gets 7 and a deliberate one gets 4.
		if(AccountManager.Instance.IsDeliberate)
		{
			count = jackpotKingCount + rushCount;
		}
		else
		{			
			count = playCount + rouletteCount + jackpotKingCount + rushCount;
		}
		
		// The sum goes through CommonDefine.MaxBageView before it is stored and shown.
		count = CommonDefine.MaxBageView(count);
		
		return count;
	}
}
