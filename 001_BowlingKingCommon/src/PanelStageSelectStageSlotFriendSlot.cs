/*
 * One friend avatar in a stage card. Play stores the friend and stage id and loads the profile
 * picture, through FacebookManager for Facebook logins or the default texture otherwise. Clicking
 * it starts a friend battle on that stage unless the chip check fails, in which case the chip shop
 * opens instead.
 */
using UnityEngine;

public class PanelStageSelectStageSlotFriendSlot : MonoBehaviour
{
	public UITexture texProfile;

	public GameObject btnFriend;

	public AudioClip cannotJoinAudioClip;

	private FriendInfo m_info;

	private int m_stageID;

	private void Awake()
	{
		UIEventListener.Get(btnFriend).onClick = OnClickFunction;
	}

	public void Play(FriendInfo info, int stageID)
	{
		m_info = info;
		m_stageID = stageID;
		LoadProfile();
	}

	private void LoadProfile()
	{
		if (m_info.isFacebookLogin)
		{
			FacebookManager.Instance.GetUserProfileTexture(m_info.facebookId, GetUserProfileTextureCallback);
		}
		else
		{
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}

	/// <summary>
	/// Runs when the profile request returns; texProfile is checked because a destroyed UITexture
	/// compares equal to null in Unity.
	/// </summary>
	private void GetUserProfileTextureCallback(bool success, Texture2D texture)
	{
		if (success && texProfile != null)
		{
			texProfile.mainTexture = texture;
		}
	}

	private void OnClickFunction(GameObject go)
	{
		if (btnFriend == go)
		{
			StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(m_stageID);
			// A stage id that is not found skips the chip check and still starts the battle, in
			// PlayWithFriends mode.
			if (stageInfo != null && !stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
			{
				ShopUI.Instance.OpenChipShop();
				AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
			}
			else
			{
				PlayWithFriendManager.Instance.ReadyFriendBattle(m_info.uid, m_info.pid, m_info.name, m_info.facebookId, m_info.countryCode, false);
				GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
				// Stage type picks the friend game mode: TrickShot and Quickfire have their own,
				// anything else uses PlayWithFriends. The stage index and GameReady phase are set
				// after both modes change.
				if (stageInfo != null && stageInfo.stageType == CommonDefine.StageType.TrickShot)
				{
					GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.TrickShotPlayWithFriends);
				}
				else if (stageInfo != null && stageInfo.stageType == CommonDefine.StageType.Quickfire)
				{
					GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.QuickfireWithFriends);
				}
				else
				{
					GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
				}
				StageManager.Instance.SetStageIndex(m_stageID, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
			}
		}
	}
}
