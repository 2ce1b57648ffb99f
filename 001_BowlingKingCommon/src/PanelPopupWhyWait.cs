/*
 * Offers to skip the chip collection cooldown by paying cash. The ack listener is registered only
 * between OnIn and OnOut, so a collect reply that arrives while the popup is open closes it.
 */
using UnityEngine;

public class PanelPopupWhyWait : UIPopupPanel {

	public GameObject btnCash;
	public UILabel	 labelChipDefault;	// ( 칩 )
	public UILabel	 labelChipUp;	// ( 칩 )
	public UILabel	 labelCash;
	
	protected override  void OnIn( bool isFirstCall ) {
		if( isFirstCall ) {
			// Assigned only on the first open, because the handler stays set across later
			// openings.
			UIEventListener.Get(btnCash).onClick = OnClickFunction;
		}

		labelChipDefault.text = Localization.Get( "Number", ShardConfigInfo.Instance.CollectingReward );
		labelChipUp.text = Localization.Get( "Number", ShardConfigInfo.Instance.CollectingCoolTimeResetReward );
		labelCash.text = Localization.Get( "Number", ShardConfigInfo.Instance.CollectingCoolTimeResetCost );

		BKNetwork.Instance.AddCollectChipAck( CollectChipAck );
	}
	protected override  void OnOut() {
		BKNetwork.Instance.DeleteCollectChipAck( CollectChipAck );
	}

	void OnClickFunction(GameObject go) {
		if( go == btnCash ) {
			// With too little cash, the cash shop opens instead of sending a request, and the
			// popup stays open.
			if( AccountManager.Instance.Cash < ShardConfigInfo.Instance.CollectingCoolTimeResetCost ) {
				ShopUI.Instance.OpenCashShop();
			} else {
				BKNetwork.Instance.CollectChipReq( CommonDefine.CollectType.Befor_CoolTime );
			}
		}
	}

	void CollectChipAck() {
		Out();
	}
}
