/*
 * One row of the reward center list. InitRewardCenterListSlot sets the icon from the item type's
 * name, applies the state and writes the amount. SetType maps state 0 to collected, 1 to
 * collectable and 2 to locked, and each state leaves one of Collected, btnCollect and
 * btnCollectLock visible. Clicking collect calls RewardCenterManager's callback with true.
 */
using UnityEngine;

public class PanelRewardCenterListSlot : MonoBehaviour
{
	public UILabel labelReward = null;
	public UILabel Collected = null;
	public GameObject btnCollect = null;
	public GameObject btnCollectLock = null;
	public GameObject particleTwinkle = null;
	public UISprite rewardIcon = null;
	
	/// <summary>
	/// The click handler is added with += so it keeps any handler already on the button.
	/// </summary>
	public void Awake()
	{
		// 버튼 콜백.
		UIEventListener.Get(btnCollect).onClick += OnClickFunction;
	}
	
	public void InitRewardCenterListSlot(CommonDefine.RewardCostType item_type, int count, int state)
	{
		SetItemType(item_type);

		SetType(state);

		if (labelReward != null)
		{
			// Example: 1500 gives "+1,500"; with the "#,###" pattern a count of 0 prints just "+".
			labelReward.text = string.Format("+{0:#,###}", count);
		}
	}
	
	private void SetItemType(CommonDefine.RewardCostType item_type)
	{
		string name = RewardCenterManager.Instance.GetItemTypeToName(item_type);

		// 예외처리
		if (name != string.Empty)
		{
			// An empty name leaves the sprite as it was.
			SetIcon(name);
		}
	}

	private void SetIcon(string icon_name)
	{
		if (rewardIcon != null)
		{
			rewardIcon.spriteName = icon_name;
		}
	}
	
	public void SetType(int state)
	{
		// Values other than 0, 1 and 2 leave the slot unchanged.
		switch (state)
		{
		// 받은 상태
		case 0:
			SetCollected();
			break;
			// 받을수 있는 상태
		case 1:
			SetBtnActive();
			break;
			// 신규, 대기상태
		case 2:
			SetBtnDeActive();
			break;
		}
	}
	
	private void SetCollected()
	{
		// Collected 활성화
		if (Collected != null && Collected.gameObject.activeSelf == false)
		{
			// Each object is switched only when its active state differs from the target.
			Collected.gameObject.SetActive(true);
		}
		
		// 획득상태에서 비활성화
		if (btnCollect != null && btnCollect.activeSelf == true)
		{
			btnCollect.SetActive(false);
		}
		
		// 획득, 대기, 에서 비활성화
		if (btnCollectLock != null 	&& btnCollectLock.activeSelf == true)
		{
			btnCollectLock.SetActive(false);
		}
	}
	
	private void SetBtnActive()
	{
		// 획득, 대기, 에서 비활성화
		if (Collected != null && Collected.gameObject.activeSelf == true)
		{
			Collected.gameObject.SetActive(false);
		}
		
		// 획득상태에서 활성화
		if (btnCollect != null && btnCollect.activeSelf == false)
		{
			btnCollect.SetActive(true);
		}
		
		// 잠금 버튼 비활성화
		if (btnCollectLock != null && btnCollectLock.activeSelf == true)
		{
			btnCollectLock.SetActive(false);
		}
	}
	
	private void SetBtnDeActive()
	{
		// 획득, 대기, 에서 비활성화
		if (Collected != null && Collected.gameObject.activeSelf == true)
		{
			Collected.gameObject.SetActive(false);
		}
		
		// 획득상태에서 비활성화
		if (btnCollect != null && btnCollect.activeSelf == true)
		{
			btnCollect.SetActive(false);
		}
		
		// 잠금 버튼 활성화
		if (btnCollectLock != null && btnCollectLock.activeSelf == false)
		{
			btnCollectLock.SetActive(true);
		}
	}
	
	private void OnClickFunction(GameObject go)
	{
		if (go == btnCollect)
		{
			// 버튼 클릭시 실행할 함수가 존재하면
			if (RewardCenterManager.Instance.CallbackFunction != null)
			{
				// The callback gets only true, not which slot was clicked.
				RewardCenterManager.Instance.CallbackFunction(true);
			}
		}
	}
}
