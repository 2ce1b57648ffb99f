/*
 * Animates the lane panel of the piece popup. It draws the lane and shows each slot's lock state,
 * then highlights the gained slot with a blink and a move clip and notifies the owner once the
 * blink ends. When the gained slot is newly unlocked, its lock sprite stays visible until the
 * blink object's animation event reaches OnBGDisappear, which hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupTierPieceGetLane : MonoBehaviourObject
{
	public UILabel labelSetName;
	public UILabel labelSpec;
	public UITexture texLane;

	public GameObject[] spriteUnlockObjs;
	public GameObject[] blinkAnimObjs;

	public Animation animMove;
	VoidDelegate m_animationEndDelegate = null;
	Animation m_blinkAnimation;
	
	int	m_slot;
	bool m_isUnlockNewSlot;
	
	public delegate void VoidDelegate();
	
	public void Play(CollectEquipmentInfo info, int slot, VoidDelegate animationEndDelegate)
	{
		m_animationEndDelegate = animationEndDelegate;

		m_slot = slot;
		m_isUnlockNewSlot = EquipmentManager.Instance.IsUnlockNewSlot;

		// 레인 이름
		labelSetName.text = info.Name;

		// 레인 설명
		labelSpec.text = Localization.Get("PanelPopupTierPieceGet_Spec", info.Description);

		// 레인 이미지
		texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(info.assetId));

		for(int i=0; i<info.arrCollectPiece.Length; ++i)
		{
			if(i == slot)
			{
				// 첫잠금 슬롯이 열리는 경우
				spriteUnlockObjs[i].SetActive(m_isUnlockNewSlot);
				blinkAnimObjs[i].SetActive(true);

				PanelPopupTierPieceGetAnimationEvent animEvent = blinkAnimObjs[i].GetComponent<PanelPopupTierPieceGetAnimationEvent>();
				
				if (animEvent != null)
				{
					animEvent.SetBGDisappearDelegate(OnBGDisappear);
				}


				// Clip names are 1-based, so slot 0 plays Lanes_Piece1.
				animMove.Play("Lanes_Piece" + (slot + 1));


				m_blinkAnimation = blinkAnimObjs[i].GetComponent<Animation>();
				
				if(m_blinkAnimation.isPlaying)
					m_blinkAnimation.Stop();

				m_blinkAnimation.Play();
			}
			else
			{
				spriteUnlockObjs[i].SetActive((info.arrCollectPiece[i] == 1) ? false : true);
				blinkAnimObjs[i].SetActive(false);
			}
		}
		
		StartCoroutine(CheckAnimation());
	}
	
	IEnumerator CheckAnimation ()
	{
		// The short delay gives the blink time to start before isPlaying is checked. The loop then
		// waits frame by frame until the blink stops, and only then calls the owner's callback.
		yield return new WaitForSeconds(0.3f);

		while(m_blinkAnimation == null)
		{
			yield return null;
		}
		
		while(m_blinkAnimation.isPlaying)
		{
			yield return null;
		}
		
		if(m_animationEndDelegate != null)
			m_animationEndDelegate();
	}
	
	void OnBGDisappear () {
		if (m_isUnlockNewSlot) {
			spriteUnlockObjs[m_slot].SetActive(false);
		}
	}
}
