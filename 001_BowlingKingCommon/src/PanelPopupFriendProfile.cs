/*
 * Fills a profile popup for another player, who must be set through SetPlayer before the panel
 * opens, since every update step in OnIn reads that player. OnIn refreshes profile, stats, rank,
 * equipment and achievements in that order. OnUpdate swaps in the player's profile picture once it
 * has loaded. Paired A and B UI references are chosen on each read by the IsNewPinLane test flag.
 * A static flag records whether an instance is currently enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupFriendProfile : UIPopupPanel {

	/// <summary>
	/// Set on enable and cleared on disable, shared by every instance and read through IsPopup.
	/// </summary>
	private static bool m_bIsPopup = false;
	
	public UITexture texProfile = null;
	public UILabel labelLevel = null;
	public UISprite spriteExp = null;
	
	public UITexture texFlag = null;
	public UILabel labelGameID = null;
	public UILabel labelFacebookID = null;


	public GameObject btnAddFriend = null;

	
	public UISprite m_SpriteTierA = null;
	public UISprite m_SpriteTierB = null;
	// A
	public UILabel m_labelRankNumberA = null;
	// B
	public UILabel m_labelRankNumberB = null;

	public UILabel labelTotalWinning = null;
    public UILabel labelTournamentWinning = null;
    public UILabel m_labelTrickShotWinning = null;
    public UILabel m_labelPin100Winning = null;
    public UILabel labelQuickFireWinning = null;

	public UILabel labelPlayerStat = null;  //winning count and games won ratio;
	public UILabel labelWinStreak = null;
	
	public AudioClip openAudioClip = null;
	
	// A
	public UITexture m_texBallA = null;
	public UITexture m_texBallB = null;
	// A
	public UITexture m_texLaneA = null;
	public UITexture m_texLaneB = null;
	// A
	public UITexture m_texPinA = null;
	public UITexture m_texPinB = null;
	
	
	public UITexture m_texInterior = null;


	// A
	public GameObject m_goNoRankA = null;
	// B
	public GameObject m_goNoRankB = null;

	public UILabel labelLatestAchievements = null;
	public GameObject achievementOriginalSlot = null;
	public UIGrid achievementUiGrid = null;

	public GameObject m_CenterA = null;
	public GameObject m_CenterB = null;

	
	private bool m_isLoadProfile = false;
	private BowlingPlayer m_bowlingPlayer = null;

	private List<string> m_listAchievementIconKey = new List<string>();
	private List<GameObject> m_listSlots = new List<GameObject>();
	
	
	public static bool IsPopup {
		get { return m_bIsPopup; }
	}
	
	/// <summary>
	/// This and the following properties return the B object when IsNewPinLane is on and the A
	/// object otherwise, so callers never choose a variant themselves.
	/// </summary>
	private GameObject goNoRank
	{
		get {
			if(ABTestManager.Instance.IsNewPinLane) {
				return m_goNoRankB;
			}
			return m_goNoRankA;
		}
	}
	
	private UITexture texBall
	{
		get {
			if(ABTestManager.Instance.IsNewPinLane) {
				return m_texBallB;
			}
			return m_texBallA;
		}
	}
	private UITexture texLane
	{
		get {
			if(ABTestManager.Instance.IsNewPinLane) {
				return m_texLaneB;
			}
			return m_texLaneA;
		}
	}
	private UITexture texPin
	{
		get {
			if(ABTestManager.Instance.IsNewPinLane) {
				return m_texPinB;
			}
			return m_texPinA;
		}
	}
	
	private UILabel labelRankNumber
	{
		get {
			if(ABTestManager.Instance.IsNewPinLane) {
				return m_labelRankNumberB;
			}
			return m_labelRankNumberA;
		}
	}
	
	private UISprite spriteTier
	{
		get {
			if(ABTestManager.Instance.IsNewPinLane) {
				return m_SpriteTierB;
			}
			return m_SpriteTierA;
		}
	}
	
	protected override void OnIn(bool isFirstCall) {

		if (isFirstCall) {
			// The listener is attached only on the first opening, so reopening does not reassign
			// it.
			UIEventListener.Get (btnAddFriend).onClick = OnClickFunction;
		}
		UpdateProfile();
		UpdatePlayerStat();
		// Runs after UpdateProfile, so its tier-sprite visibility and sprite name replace the ones
		// UpdateProfile set.
		UpdateRank ();
		UpdateEquipment();
		UpdateAchievement(isFirstCall);


		// The open sound is skipped while in the Game or Tournament phase.
		if (PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Tournament) {
			AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Effect);
		}
	}

	protected override void OnUpdate() {
		UpdateProfileTexture();
	}
	
	private void OnEnable() {
		m_bIsPopup = true;
	}
	
	private void OnDisable() {
		m_bIsPopup = false;
	}
	
	private void UpdateProfile() {
		
		
		// Cleared so that UpdateProfileTexture, called from OnUpdate, replaces the default picture
		// with the player's own once it becomes available.
		m_isLoadProfile = false;
		texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		labelLevel.text = m_bowlingPlayer.Level.ToString();

		// Example: Exp 150 with MaxExp 300 fills half the bar. Clamp01 keeps the fill between 0
		// and 1 when Exp exceeds MaxExp.
		spriteExp.fillAmount = Mathf.Clamp01((float)m_bowlingPlayer.Exp / (float)m_bowlingPlayer.MaxExp);
		labelGameID.text = Localization.Get("PopupFriendProfile_GameID", m_bowlingPlayer.UID);
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_bowlingPlayer.CountryCode);
		
		labelFacebookID.gameObject.SetActive(false);

		// The add button shows only for players who are neither friends nor already invited.
		if (FriendManager.Instance.IsFriend (m_bowlingPlayer.PID) || FriendManager.Instance.IsInvited(m_bowlingPlayer.PID)) {
			btnAddFriend.SetActive(false);
		}
		else {
			btnAddFriend.SetActive(true);
		}
		spriteTier.spriteName = RankManager.Instance.GetTierSpriteName(m_bowlingPlayer.RankingTier);
		spriteTier.gameObject.SetActive(0 != m_bowlingPlayer.RankingTier);
	}
	
	private void UpdatePlayerStat()
	{
		labelTotalWinning.text = Localization.Get ("PopupFriendProfile_1on1Stat", m_bowlingPlayer.TotalWinningChip);
		// 일반전만 승률, 최고연승, 1온1 계산하도록..
		int winCount = m_bowlingPlayer.WinCount - m_bowlingPlayer.TotalTournamentWonCnt;
		int playCount = m_bowlingPlayer.PlayCount - m_bowlingPlayer.TotalTournamentPlayCnt;
		float winPercent = (playCount == 0) ? 0.0f : (((float)winCount / (float)playCount) * 100.0f);
		
		labelWinStreak.text = m_bowlingPlayer.MaxWinStreak.ToString();

		labelPlayerStat.text = Localization.Get ("PanelPopupMyProfile_Win", winCount, playCount, winPercent);
		m_labelTrickShotWinning.text = Localization.Get("PanelPopupMyProfile_Win", m_bowlingPlayer.TotalTrickShotWonCnt, m_bowlingPlayer.TotalTrickShotPlayCnt, m_bowlingPlayer.TrickShotWinPercent);
		labelTournamentWinning.text = Localization.Get("PanelPopupMyProfile_Win", m_bowlingPlayer.TotalTournamentWonCnt, m_bowlingPlayer.TotalTournamentPlayCnt, m_bowlingPlayer.TournamentWinPercent);
		labelQuickFireWinning.text = Localization.Get ("PanelPopupMyProfile_Win", m_bowlingPlayer.QuickFireWonCnt, m_bowlingPlayer.QuickFirePlayCnt, m_bowlingPlayer.QuickFireWinPercent);
		// The Pin100 label is optional and is skipped when unassigned.
		if (m_labelPin100Winning != null)
			m_labelPin100Winning.text = Localization.Get("PanelPopupMyProfile_Win", m_bowlingPlayer.Pin100WonCnt, m_bowlingPlayer.Pin100PlayCnt, m_bowlingPlayer.Pin100WinPercent);
	}
	
	private void UpdateProfileTexture() {
		// Copies the texture once. After the flag is set, later changes to ProfileTexture are not
		// picked up until the next OnIn.
		if(false == m_isLoadProfile && null != m_bowlingPlayer.ProfileTexture) {
			texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
			m_isLoadProfile = true;
		}
	}
	
	public void SetPlayer(BowlingPlayer bowlingPlayer) {
		m_bowlingPlayer = bowlingPlayer;
	}
	
	private void OnClickFunction(GameObject go) {

		if (btnAddFriend == go) {
			// Sends the invite, then marks the player as invited locally and hides the button
			// without waiting for a reply.
			BKNetwork.Instance.InviteInGameFriendReq (m_bowlingPlayer.PID);
			OnAddFriendRequest();
			PopupUI.Instance.SetAddFriendRequestDelegate(null);
		}
		
	}
	
	private void OnAddFriendRequest()
	{
		FriendManager.Instance.InvitedFriend(m_bowlingPlayer.PID);
		btnAddFriend.SetActive(false);

	}
	private void UpdateRank()
	{
		// League id 0 means unranked: the tier icon is hidden, and the no-rank object and text are
		// shown.
		if (m_bowlingPlayer.m_i32MainLeagueID == 0) {
			spriteTier.gameObject.SetActive(false);
			goNoRank.SetActive(true);
			
			labelRankNumber.text = Localization.Get("RankT_NoRank");

			return;
		}

		goNoRank.SetActive(false);
		spriteTier.gameObject.SetActive(true);
		SetMark (m_bowlingPlayer.m_i32MainLeagueID);
	}

	private void SetMark(int nID) {

		// The label key and the sprite name are both built by appending the league's strName. When
		// no league info is found, both keep their previous values.
		MyLeagueInfo Info1 = RankManager.Instance.GetMyLeagueInfo (nID);
		if (Info1 != null) {
			labelRankNumber.text = Localization.Get ("PanelPopupLeagueRank_Label" + Info1.strName);

			spriteTier.spriteName =  "A_LeagueIcon" + Info1.strName;
		}
	}
	
	
	// update player's equipment //
	private void UpdateBallInfo(BallInfo info)
	{
		texBall.mainTexture = DownloadAssetManager.Instance .GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
	}
	
	private void UpdateLaneInfo(LaneInfo info)
	{
		texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(info.assetId));
	}
	
	private void UpdateInteriorInfo(InteriorInfo info)
	{
		// Comparing as UnityEngine.Object uses Unity's null test, so an unassigned or destroyed
		// texture makes this method do nothing.
		if ((UnityEngine.Object)m_texInterior == (UnityEngine.Object)null) {
			return; 
		}
		if(null != info)
		{
			m_texInterior.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(info.AssetID, "subcategory");
		}
		else
		{
			// Without interior info, a placeholder icon is loaded from Resources.
			m_texInterior.mainTexture = Resources.Load("OffLine/BowlingAlley_New/No_icon") as Texture;
		}
	}
	
	private void UpdatePinInfo(PinInfo info)
	{
		texPin.mainTexture = DownloadAssetManager.Instance .GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(info.assetId));
	}
	
	
	
	private void UpdateEquipment()
	{
		
		// Only one of the two equipment areas is active, matching the variant the texture
		// properties return.
		m_CenterA.SetActive(!ABTestManager.Instance.IsNewPinLane);
		m_CenterB.SetActive(ABTestManager.Instance.IsNewPinLane);

		BallInfo info1 = EquipmentInfoManager.Instance.GetBallInfo( m_bowlingPlayer.BallId);
		if (info1 != null) UpdateBallInfo(info1);
		

		// Pin and lane come from the collection lookup and are cast, so an id of another equipment
		// type would make the cast throw. Missing info leaves the previous texture in place.
		PinInfo info2 = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(m_bowlingPlayer.PinId);
		if (info2 != null) UpdatePinInfo(info2);
		
		LaneInfo info3 = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(m_bowlingPlayer.LaneId);
		if (info3 != null) UpdateLaneInfo (info3);
		

		// The interior is shown only in the B variant.
		if(ABTestManager.Instance.IsNewPinLane) {
			UpdateInteriorInfo(EquipmentInfoManager.Instance.GetInteriorInfo(m_bowlingPlayer.InteriroID));
		}
		
	}



	

	private void UpdateAchievement(bool isFirstCall)
	{
		labelLatestAchievements.text = Localization.Get("PopupFriendProfile_Achievement", GALNEVEX.AchievementManager.Instance.OpponentClearCount, AchievementInfoManager.Instance.AchievementCount);

		if (isFirstCall) {
			// The template slot stays hidden; its clones are activated in MakeAchievementSlot.
			achievementOriginalSlot.SetActive (false);
		}

		// Previous slots and their pending icon downloads are removed before rebuilding, so
		// reopening the popup does not stack slots.
		ClearSlot ();

		AchievementInfo[] info = GALNEVEX.AchievementManager.Instance.GetOpponentLatestCompleteInfo ();
		int nLength = info.Length;
		if (nLength == 0) {
			return;
		}

		foreach (AchievementInfo achieve in info) {
			if(null != achieve) MakeAchievementSlot(achieve);
		}
		// With sorting None, Reposition lays the slots out without reordering them by name.
		achievementUiGrid.sorting = UIGrid.Sorting.None;
		achievementUiGrid.Reposition ();
	}

	private void ClearSlot()
	{
		// Pending icon downloads started for the old slots are stopped before those slots are
		// destroyed.
		StopAllAchievementIconWWW ();

		foreach(GameObject go in m_listSlots) {
			GameObject.DestroyImmediate(go);
		}
		m_listSlots.Clear();
	}

	private void StopAllAchievementIconWWW()
	{
		foreach(string key in m_listAchievementIconKey) {
			WWWManager.Instance.StopWWW(key);
		}
		m_listAchievementIconKey.Clear();
	}

	private void MakeAchievementSlot(AchievementInfo info)
	{
		GameObject go = GameObject.Instantiate (achievementOriginalSlot) as GameObject;
		go.SetActive (true);
		PanelPopupFriendProfileAchievementSlot scrSlot = go.GetComponent<PanelPopupFriendProfileAchievementSlot> ();
		Utility.SetParentSaveChildLocalTranform (achievementUiGrid.transform, go.transform);
		// The key is recorded so StopAllAchievementIconWWW can cancel this download at the next
		// rebuild.
		m_listAchievementIconKey.Add (WWWManager.MakePrivateKey(info.iconUrl));

		scrSlot.Play (info);
		m_listSlots.Add(go);
	}


}
