/*
 * Abstract base for the in-game top bar. Its public calls (PlayGame, StopGame, PlayRound, RollBall
 * and the item, skill and bonus calls) do the shared work on the item buttons, the ball-change
 * button and the bonus panel, then hand off to the subclass hooks. Which item buttons PlayRound
 * shows depends on m_canUseItem, which the subclass fills. Awake wires the ball-change click
 * before calling OnAwake.
 */
using UnityEngine;

public abstract class PanelGameTopBase : UIPopupPanel
{
    public GameObject itemButtonGroup;

    public GameObject btnChangeBall;

    /// <summary>
    /// One flag per item slot; PlayRound reads only as many as there are buttons, up to four.
    /// </summary>
    protected bool[] m_canUseItem = new bool[4];

    protected enum GameItemType
    {
        SizeUp = 0,
        Nogutter,
        Rewind,
        SplitBall,
        MaxNum
    }

    public PanelGameTopItemBtn[] panelGameTopItemBtn;

	public PanelGameTopBonus panelGameTopBonus;

    public PanelPopupChangeEquipment panelPopupChangeBallNew
    {
        get
        {
            return PrefabManager.Instance.panelPopupChangeBallNew;
        }
    }
    public PanelPopupChangeBall panelPopupChangeBall
    {
        get
        {
            return PrefabManager.Instance.panelPopupChangeBall;
        }
    }

    void Awake()
	{
		// Assignment with = replaces any earlier onClick on this button; handlers the subclass
		// adds later with += run alongside it.
		UIEventListener.Get(this.btnChangeBall).onClick = OnClickFunction;
        OnAwake();
    }

    #region PanelGameTopBase

    protected abstract void OnPlayGame();
    protected abstract void OnStopGame();

    /// <summary>
    /// The subclass set-up runs first, then any bonus panel left from a previous game is hidden at
    /// once.
    /// </summary>
    public void PlayGame()
    {
        OnPlayGame();

		if (this.panelGameTopBonus != null)
		{
			this.panelGameTopBonus.StopNow();
		}
    }

    public void StopGame()
    {

        // Both the item buttons and the OnStopGame hook are skipped when no item group is
        // assigned.
        if (itemButtonGroup != null)
        {
            foreach (PanelGameTopItemBtn item in panelGameTopItemBtn)
                item.Stop();

            OnStopGame();
        }
    }

    public void PlayRound()
    {
        // Ball change is offered in every mode except OffLineGame and OfflineSaga; a subclass's
        // OnPlayRound may still change this for the round.
        bool bActiveChangeEquipButton = GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.OffLineGame && GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.OfflineSaga;


		btnChangeBall.SetActive(bActiveChangeEquipButton);

        if (itemButtonGroup != null)
        {
            itemButtonGroup.SetActive(BowlingPlayerManager.Instance.CurrentPlayer.IsMine);

            // On the rival's turn the whole group is hidden and the individual buttons keep their
            // state.
            if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
            {
                for (int i = 0; i < this.panelGameTopItemBtn.Length && i < 4; ++i)
                {
                    if (m_canUseItem[i])
                    {
                        this.panelGameTopItemBtn[i].SetActive(true);
                        this.panelGameTopItemBtn[i].Play();
                    }
                    else
                    {
                        this.panelGameTopItemBtn[i].SetActive(false);
                    }
                }
            }
        }


        OnPlayRound();
    }

    public void RollBall()
    {
        if (itemButtonGroup != null)
            foreach (PanelGameTopItemBtn item in panelGameTopItemBtn)
                item.RollBall();

        // Ball change closes once the local player rolls, until the next PlayRound.
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
        {
            this.btnChangeBall.SetActive(false);
        }

        OnRollBall();
    }

    /// <summary>
    /// Hides the item group after the ball is processed, until the next PlayRound shows it again.
    /// </summary>
    public void ProcessedBall()
    {
        if (itemButtonGroup != null)
            itemButtonGroup.SetActive(false);
    }

    public void PlayItem(int itemId)
    {
        if (itemButtonGroup != null)
        {
            foreach (PanelGameTopItemBtn item in panelGameTopItemBtn)
            {
                // The numeric id is cast to InGameItem and passed to every button, and each button
                // gets the same value.
                item.PlayItem((CommonDefine.InGameItem)itemId);
            }
        }
    }

    public void PlaySkill(BowlingKingCommon.eEffectSkillType eType)
    {
        if (itemButtonGroup != null)
        {
            foreach (PanelGameTopItemBtn item in panelGameTopItemBtn)
            {
                item.PlaySkill(eType);
            }
        }
    }

    public void PlayQuestionBoxItem(QuestionBoxInfo info)
    {
        if(this.panelGameTopBonus != null)
        {
            this.panelGameTopBonus.Play(info);
        }
    }

    public void StopQuestionBoxItem()
    {
		if (this.panelGameTopBonus != null)
		{
			this.panelGameTopBonus.Stop();
		}
    }

	private void OnClickFunction(GameObject go)
	{
		if (go == btnChangeBall)
		{

            // The A/B flag selects which ball-change popup opens; the subclass hook runs for every
            // click either way.
            if (ABTestManager.Instance.IsNewPinLane)
            {
                UIPopupPanelManager.PlayPopup(this.panelPopupChangeBallNew);
            }
            else
            {
                UIPopupPanelManager.PlayPopup(this.panelPopupChangeBall);
            }
		}

		OnClickFunc(go);
	}
    #endregion
    #region 자식객체 호출용 가상함수 구현

    public virtual void OnPlayExtraRound()
    {
    }
    public virtual void StopPlayer()
    {

    }
    protected virtual void OnAwake()
    {
    }
    protected virtual void OnPlayRound()
    {
    }
    protected virtual void OnRollBall()
    {
    }
    protected virtual void OnClickFunc(GameObject go)
    {
    }
    #endregion


}
