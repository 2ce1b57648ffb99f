/*
 * Shows an in-game item purchase popup, or a notice variant without a buy button, with open and
 * close animations. Open fills in the item name, description and cost, and stores the buy callback
 * that the Buy button invokes. Close plays the close animation and sets m_isClose. Update
 * deactivates the object once that animation stops.
 */
using UnityEngine;

public class PanelGameTopPopupBuying : MonoBehaviourObject {
	public delegate void BuyDelegate();

	public GameObject ObjMsg;
	public GameObject btnBuy;

	public string openAnimation;
	public string closeAnimation;

	public Animation animationObject = null;

	public CommonDefine.InGameItem itemType;

	public UILabel labelItemName;
	public UILabel labelItemValue;
	public UILabel labelCash;

	private bool m_isAwake = false;
	private bool m_isClose = false;
	private BuyDelegate m_buyDelegate;

	//---------------------------------------------------------------------------
	// 활성화 여부
	//---------------------------------------------------------------------------
	public bool IsOpen
	{
		get
		{
			// Reports false as soon as a close has started, even though the object stays active
			// until the animation ends.
			return (_activeSelf == true && m_isClose == false);
		}
	}

	//---------------------------------------------------------------------------
	// 시작
	//---------------------------------------------------------------------------
	private void Awake()
	{
		// The flag makes the animation lookup and listener registration run only once.
		if(m_isAwake)
		{
			return;
		}

		if(null == animationObject)
		{
			animationObject = GetComponent<Animation>();
		}

		UIEventListener.Get(btnBuy).onClick = OnClickFunction;

		m_isAwake = true;
	}

	//---------------------------------------------------------------------------
	// 프레임
	//---------------------------------------------------------------------------
	private void Update()
	{
		if(m_isClose == true)
		{
			// If closeAnimation is empty, nothing plays, so the popup deactivates on the next
			// frame.
			if(animationObject.isPlaying == false)
			{
				m_isClose = false;
				SetActive(false);
			}
		}
	}

	//---------------------------------------------------------------------------
	// 열기
	//---------------------------------------------------------------------------
	public void Open(BuyDelegate buyDelegate, bool bIsNotice = false)
	{
		m_isClose = false;

		SetActive(true);
		PlayAnimation(openAnimation);

		m_buyDelegate = buyDelegate;

		// Notice mode shows only the message object and hides the item labels and Buy button.
		if(bIsNotice)
		{
			if(null != ObjMsg)
				ObjMsg.SetActive(true);

			labelItemName.gameObject.SetActive(false);
			labelItemValue.gameObject.SetActive(false);
			btnBuy.SetActive(false);
		}
		else
		{
			if(null != ObjMsg)
				ObjMsg.SetActive(false);

			btnBuy.SetActive(true);
			
			// Text keys are built from the enum name; for example, Rewind gives
			// "GameTopPopupBuying_ItemName_Rewind".
			labelItemName.text = Localization.Get("GameTopPopupBuying_ItemName_" + itemType);
			labelItemValue.text = Localization.Get("GameTopPopupBuying_ItemValue_" + itemType);

			// Rewind's price comes from shard config, and every other item's price comes from the
			// shop's product info.
			if(itemType == CommonDefine.InGameItem.Rewind)
			{
				labelCash.text = ShardConfigInfo.Instance.RewindCostValue.ToString();
			}
			else
			{
				labelCash.text = ShopInfoManager.Instance.GetIngameItemProductInfoCost(itemType).ToString();
			}
		}
	}

	//---------------------------------------------------------------------------
	// 닫기
	//---------------------------------------------------------------------------
	public void Close(bool isRoll = false)
	{
		// When already closed or already closing, the popup is deactivated immediately instead of
		// replaying the close animation.
		if(IsOpen == false)
		{
			m_isClose = false;
			SetActive(false);
		}
		else
		{
			m_isClose = true;
			PlayAnimation(closeAnimation);
		}
	}

	//---------------------------------------------------------------------------
	// 애니메이션 실행
	//---------------------------------------------------------------------------
	private void PlayAnimation(string anim)
	{
		if(string.IsNullOrEmpty(anim) == false)
		{
			animationObject.Play(anim);
		}
	}

	/// <summary>
	/// 클릭 함수
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnClickFunction(GameObject go)
	{
		if(btnBuy == go && m_buyDelegate != null)
		{
			m_buyDelegate();
		}
	}
}
