using UnityEngine;

/// <summary>
/// Base of every screen panel and popup. In shows the panel and plays inAnimationName, Out plays
/// outAnimationName and hides the panel when it ends, OutNow hides it at once. UIPopupPanelManager
/// ticks every panel that was shown: it ends the in/out animation states, takes an
/// isAutomaticallyOut panel out after its in animation, calls OnUpdate from the frame after the
/// panel's In (a key that opened it is not taken by it too), and moves the focus.
/// Subclasses keep their own Awake/Update, so none of this relies on those messages here.
/// </summary>
public class UIPopupPanel : MonoBehaviourObject
{
	private enum AnimationState { None, In, Out }

	public Animation	animationObject;
	public string		inAnimationName;
	public string		outAnimationName;

	/// <summary>
	/// When true, the panel goes out by itself as soon as its in animation has ended.
	/// </summary>
	public bool			isAutomaticallyOut;

	private AnimationState	m_animationState = AnimationState.None;
	private bool			m_isFirstCall = true;
	private bool			m_isFocus = true;
	private bool			m_isIn;				// OnIn ran and OnOut has not since
	private bool			m_isInCalling;		// OnIn is running
	private bool			m_isOutAsked;		// Out asked while OnIn runs
	private bool			m_isOutNowAsked;	// OutNow asked while OnIn runs
	private int				m_inFrame = -1;		// the frame of the last In

	public bool IsInOrOutAnimationPlaying
	{
		get { return m_animationState != AnimationState.None; }
	}

	/// <summary>
	/// False while a popup that this panel does not belong to is on top of the popup stack.
	/// </summary>
	public bool IsFocus
	{
		get { return m_isFocus; }
	}

	/// <summary>
	/// An In on a panel already in ends that opening with OnOut first, so OnIn and OnOut run in
	/// pairs. An Out or OutNow of this panel asked while its OnIn runs comes after that OnIn; if
	/// that OnIn changed the phase (PhaseManager.ChangePhase closes all), the panel stays over what
	/// the new phase opened (the mini-game menu over the slot machine).
	/// </summary>
	public void In()
	{
		if (m_isIn)
		{
			m_isIn = false;
			OnOut();
		}

		SetActive(true);
		UIPopupPanelManager.Instance.AddPanel(this);

		// isFirstCall is true only on the first In of this panel.
		bool isFirstCall = m_isFirstCall;
		m_isFirstCall = false;

		m_animationState = AnimationState.In;
		m_isIn = true;
		m_inFrame = Time.frameCount;
		CommonDefine.Phase phase = PhaseManager.Instance.CurrentPhase;
		int phaseCount = PhaseManager.Instance.CurrentPhaseCount;
		m_isOutAsked = m_isOutNowAsked = false;
		m_isInCalling = true;
		OnIn(isFirstCall);
		m_isInCalling = false;
		PlayAnimation(inAnimationName);

		if (phase != PhaseManager.Instance.CurrentPhase || phaseCount != PhaseManager.Instance.CurrentPhaseCount)
			return;
		if (m_isOutNowAsked)
			OutNow();
		else if (m_isOutAsked)
			Out();
	}

	/// <summary>
	/// Does nothing while the panel is hidden or already going out.
	/// </summary>
	public void Out()
	{
		if (_activeSelf == false || m_animationState == AnimationState.Out)
			return;

		if (m_isInCalling)
		{
			m_isOutAsked = true;
			return;
		}

		UIPopupPanelManager.Instance.AddPanel(this);

		m_animationState = AnimationState.Out;
		m_isIn = false;
		OnOut();
		PlayAnimation(outAnimationName);
	}

	/// <summary>
	/// Hides the panel without the out animation. OnOut runs only if the panel was shown and not
	/// already going out, so it runs once per close.
	/// </summary>
	public void OutNow()
	{
		if (m_isInCalling)
		{
			m_isOutNowAsked = true;
			return;
		}

		bool isShown = _activeSelf && m_animationState != AnimationState.Out;
		m_animationState = AnimationState.None;

		if (isShown)
		{
			m_isIn = false;
			OnOut();
		}

		if (animationObject != null)
			animationObject.Stop();

		SetActive(false);
	}

	// Called by UIPopupPanelManager every frame
	internal void UpdatePanel()
	{
		if (m_animationState == AnimationState.In && IsAnimationPlaying() == false)
		{
			m_animationState = AnimationState.None;
			if (isAutomaticallyOut)
				Out();
		}
		else if (m_animationState == AnimationState.Out && IsAnimationPlaying() == false)
		{
			m_animationState = AnimationState.None;
			SetActive(false);
			return;
		}

		if (m_inFrame != Time.frameCount)
			OnUpdate();
	}

	internal void SetFocus(bool isFocus)
	{
		if (m_isFocus == isFocus)
			return;

		m_isFocus = isFocus;
		if (isFocus)
			OnFocus();
		else
			OnLostFocus();
	}

	private void PlayAnimation(string animationName)
	{
		if (animationObject == null || string.IsNullOrEmpty(animationName) || animationObject.GetClip(animationName) == null)
			return;

		animationObject.Stop();
		animationObject.Play(animationName);
	}

	private bool IsAnimationPlaying()
	{
		return animationObject != null && animationObject.isPlaying;
	}

	protected virtual void OnIn(bool isFirstCall)
	{
	}

	protected virtual void OnOut()
	{
	}

	protected virtual void OnUpdate()
	{
	}

	protected virtual void OnFocus()
	{
	}

	protected virtual void OnLostFocus()
	{
	}
}
