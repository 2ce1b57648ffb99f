/*
 * Turns a vertical drag on a lever button into slot-machine spin events. After Control enables it,
 * a press that raycasts onto the handle starts a drag. Each frame, the touch's world-space travel
 * becomes a 0 to 1 ratio that places the handle between two marker transforms and plays a click at
 * every 0.15 step. On release the handle tweens back, the stop-drag callback fires, and at a ratio
 * of 0.65 or more the start sound plays and the slot-start callback fires.
 */
using UnityEngine;

public class PanelSlotMachineHandle : MonoBehaviour
{
	public delegate void VoidDelegate();
	public GameObject btnHandle;
	public GameObject ticketFreeObject;
	public GameObject ticketCountObject;
	public UILabel labelTicketCount;
	public Transform handleStartPos;
	public Transform handleEndPos;
	public AudioClip handleAudioClip;
	public AudioClip slotStartAudioClip;

	public float stopDragTime = 0.5f;

	private bool m_isControl;
	private bool m_isDrag;
	private float m_totalDistance;
	private Vector3 m_dragStartPos;
	private float m_touchDistance01;
	private Transform m_transformHandle;

	private VoidDelegate m_onStartDrag;
	private VoidDelegate m_onStopDrag;
	private VoidDelegate m_onSlotStart;

	private float slotDragPercent = 0.65f;
	private float handleAudioClipCheck = 0.15f;

	public Camera uiCamera
	{
		get
		{
			return PrefabManager.Instance.UI2DCamera;
		}
	}

	private void Awake()
	{
		m_transformHandle = btnHandle.transform;
		// Signed world-space height of a full pull; when the end marker is below the start this is
		// negative, so a downward drag still gives a positive ratio, e.g. start 0.5 and end -0.5
		// give -1, and a touch moving from 0.2 to -0.45 gives -0.65 / -1 = 0.65.
		m_totalDistance = handleEndPos.position.y - handleStartPos.position.y;
	}

	private void Update()
	{
		UpdateTouch();
		UpdateDrag();
	}

	private void UpdateTouch()
	{
		// This flag gates only the start of a new drag; UpdateDrag checks m_isDrag alone.
		if(m_isControl == false)
		{
			return;
		}

		if(m_isDrag == true)
		{
			if(InputHelper.IsPress == false)
			{
				StopDrag();
			}
		}
		else
		{
			if(InputHelper.IsPressed == true)
			{
				if(UICamera.Raycast(InputHelper.TouchPos) == true)
				{
					// A press on any other collider is ignored, so a drag can only begin on the
					// lever itself.
					if(UICamera.lastHit.collider.gameObject == btnHandle)
					{
						StartDrag();
					}
				}
			}
		}
	}

	private void UpdateDrag()
	{
		if(m_isDrag == false)
		{
			return;
		}

		float oldTouchDistance01 = m_touchDistance01;

		Vector3 touchPos = GetTouchPos();
		// The clamp keeps the handle between the two markers wherever the finger goes.
		m_touchDistance01 = Mathf.Clamp01((touchPos.y - m_dragStartPos.y) / m_totalDistance);
		m_transformHandle.localPosition = GetLocalPos(m_touchDistance01);

		// Compares buckets of 0.15: moving from 0.28 (bucket 1) to 0.31 (bucket 2) plays one
		// click, and moving back plays none.
		if((int)(oldTouchDistance01 / handleAudioClipCheck) < (int)(m_touchDistance01 / handleAudioClipCheck))
		{
			AudioManager.Instance.PlayAudioClip(handleAudioClip, AudioType.Effect);
		}
	}

	private void StartDrag()
	{
		m_isDrag = true;
		m_dragStartPos = GetTouchPos();

		if(m_onStartDrag != null)
		{
			m_onStartDrag();
		}
	}

	private void StopDrag()
	{
		m_isDrag = false;
		// The tween targets the start marker's world position, while dragging sets local
		// positions.
		iTween.MoveTo(btnHandle, handleStartPos.position, stopDragTime);

		if(m_onStopDrag != null)
		{
			m_onStopDrag();
		}

		// m_touchDistance01 still holds the last drag's ratio, because it is not reset here.
		if(m_touchDistance01 >= slotDragPercent)
		{
			StartSlot();
		}
	}

	private void StartSlot()
	{
		AudioManager.Instance.PlayAudioClip(slotStartAudioClip, AudioType.Effect);

		if(m_onSlotStart != null)
		{
			m_onSlotStart();
		}
	}

	private Vector3 GetTouchPos()
	{
		Vector3 touchPos = InputHelper.TouchPos;
		touchPos = uiCamera.ScreenToWorldPoint(touchPos);
		return touchPos;
	}

	private Vector3 GetLocalPos(float distance01)
	{
		return (handleEndPos.localPosition - handleStartPos.localPosition) * distance01 + handleStartPos.localPosition;
	}

	public void Control(VoidDelegate onStartDrag, VoidDelegate onStopDrag, VoidDelegate onSlotStart)
	{
		m_onStartDrag = onStartDrag;
		m_onStopDrag = onStopDrag;
		m_onSlotStart = onSlotStart;

		m_isControl = true;
	}

	public void StopControl()
	{
		// The callbacks are cleared before StopDrag, so the handle still tweens back but no caller
		// is notified.
		m_onStartDrag = null;
		m_onStopDrag = null;
		m_onSlotStart = null;

		StopDrag();

		m_isControl = false;
	}

	public void ChangeTicketType(CommonDefine.SlotMachineTicketType ticketType)
	{
		// The Free type shows the free badge; any other type shows the owned count for that type.
		ticketCountObject.SetActive(ticketType != CommonDefine.SlotMachineTicketType.Free);
		ticketFreeObject.SetActive(ticketType == CommonDefine.SlotMachineTicketType.Free);

		int ticketCount = SlotMachineInfoManager.Instance.GetTicketCount(ticketType);
		labelTicketCount.text = ticketCount.ToString();
	}
}
