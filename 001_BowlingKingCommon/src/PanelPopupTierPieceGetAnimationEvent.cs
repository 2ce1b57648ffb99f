/*
 * Lets a panel register a callback that fires when OnBGDisappear is invoked by name, such as from
 * an animation event on this object.
 */
using UnityEngine;

public class PanelPopupTierPieceGetAnimationEvent : MonoBehaviour {

	public delegate void VoidDelegate();
	private VoidDelegate m_BGDisappearDelegate;
	
	public void SetBGDisappearDelegate(VoidDelegate _delegate)
	{
		m_BGDisappearDelegate = _delegate;
	}

	void OnBGDisappear()
	{
		if (m_BGDisappearDelegate != null) {
			m_BGDisappearDelegate();		
		}
	}

}
