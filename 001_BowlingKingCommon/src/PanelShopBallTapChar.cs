/*
 * Declares a template object, a grid reference and one shared static flag.
 */
using UnityEngine;

public class PanelShopBallTapChar : MonoBehaviourObject 
{
    public GameObject originalObject = null;
    public UIGrid uiGrid = null;

    public static bool _bIsUpdateTime = false;
}
