/*
 * Phase whose init, enter and leave hooks are all empty, so entering or leaving it changes
 * nothing.
 */
using UnityEngine;

public class PhaseOfflineGameMenu : PhaseBase
{	
	public PhaseOfflineGameMenu()
        : base()
	{		
	}

    protected override void OnInit()
    {
        
    }

    protected override void OnEnter()
    {

    }

    protected override void OnLeave(CommonDefine.Phase phase)
    {
        
    }		
}
