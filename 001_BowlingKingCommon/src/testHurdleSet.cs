using UnityEngine;

using System.Security.Cryptography;



public class testHurdleSet : MonoBehaviour
{
	bool m_isUIOnOff;

	/// <summary>
	/// Reference layout size: 320 wide by 480 high, portrait.
	/// </summary>
	private float originalWidth = 320f;  // original design width
	private float originalHeight = 480f; // original design height

	 // Use this for initialization
	void Start ()
	{
		m_isUIOnOff = false;
	}

	void OnGUI()
	{
	}
}
