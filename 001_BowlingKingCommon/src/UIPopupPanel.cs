using UnityEngine;

/// <summary>
/// Base of every screen panel and popup. In shows the panel and plays inAnimationName, Out plays
/// outAnimationName and hides the panel when it ends, OutNow hides it at once. UIPopupPanelManager
/// ticks every panel that was shown: it ends the in/out animation states, takes an
/// isAutomaticallyOut panel out after its in animation, calls OnUpdate, and moves the focus.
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

	public void In()
	{
		SetActive(true);
		UIPopupPanelManager.Instance.AddPanel(this);

		// isFirstCall is true only on the first In of this panel.
		bool isFirstCall = m_isFirstCall;
		m_isFirstCall = false;

		m_animationState = AnimationState.In;
		OnIn(isFirstCall);
		PlayAnimation(inAnimationName);
	}

	/// <summary>
	/// Does nothing while the panel is hidden or already going out.
	/// </summary>
	public void Out()
	{
		if (_activeSelf == false || m_animationState == AnimationState.Out)
			return;

		UIPopupPanelManager.Instance.AddPanel(this);

		m_animationState = AnimationState.Out;
		OnOut();
		PlayAnimation(outAnimationName);
	}

	/// <summary>
	/// Hides the panel without the out animation. OnOut runs only if the panel was shown and not
	/// already going out, so it runs once per close.
	/// </summary>
	public void OutNow()
	{
		bool isShown = _activeSelf && m_animationState != AnimationState.Out;
		m_animationState = AnimationState.None;

		if (isShown)
			OnOut();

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
