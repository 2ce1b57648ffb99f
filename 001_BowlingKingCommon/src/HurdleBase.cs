/*
 * Base component for a hurdle object. Play is the public entry point and forwards to the virtual
 * OnPlay, which subclasses override to act; the base version does nothing, and hurdleType stays
 * Invalid unless it is assigned.
 */
using UnityEngine;

public class HurdleBase : MonoBehaviourObject
{
    // ============================================================================================
    //  Private Field
    // ============================================================================================

    public CommonDefine.HurdleType hurdleType = CommonDefine.HurdleType.Invalid;

    // ============================================================================================
    //  Variables 
    // ============================================================================================

    // ============================================================================================
    //  Function
    // ============================================================================================
    public void Play()
    {
        OnPlay();
    }
    protected virtual void OnPlay() { }
}
