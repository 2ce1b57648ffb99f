/*
 * Marks a portal as front or back and holds its animation.
 */
using UnityEngine;

public class SagaPortal : MonoBehaviourObject
{
	public enum PortalTypes : int
	{
		FRONTPORTAL = 0,
		BACKPORTAL,
	}

	public PortalTypes m_PortalType;
	public Animation m_Animation;
}
