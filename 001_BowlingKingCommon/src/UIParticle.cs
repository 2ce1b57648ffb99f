using UnityEngine;

/// <summary>
/// Marks a particle effect shown inside NGUI; depth orders it against the widgets around it.
/// </summary>
public class UIParticle : MonoBehaviour
{
	public int depth;
}
