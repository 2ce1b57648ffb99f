// Stand-in for the iTween animation script: MoveTo puts the object at its destination at once.
using UnityEngine;

public class iTween
{
	public static void MoveTo( GameObject target, Vector3 position, float time )
	{
		target.transform.position = position;
	}
}
