using UnityEngine;

//  Scene: GateIn
public class AddForceZone : MonoBehaviour
{
    /// <summary>
    /// Data holder with no behavior of its own. With the defaults the force is off and the
    /// direction is zero.
    /// </summary>
    public bool isUseForce=false;                   //  사용 유무
    public float addforce = 1;                      //  밀리는 힘
    public Vector3 forceDirection = Vector3.zero;   //  밀리는 방향
}
