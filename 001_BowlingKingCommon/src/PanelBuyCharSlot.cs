/*
 * A MonoBehaviourObject subclass with no members of its own.
 */
using UnityEngine;

public class PanelBuyCharSlot : MonoBehaviourObject {
	

}
