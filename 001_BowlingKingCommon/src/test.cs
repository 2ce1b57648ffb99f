/*
 * Draws one 100 by 100 IsInstalled button at the screen's top-left corner on every GUI pass.
 */
using UnityEngine;

public class test : MonoBehaviourObject
{
	void OnGUI()
	{
		string appPkgName = string.Empty;
		appPkgName = "com.pnixgames.zoozoobubble"; // 게시된 앱

		if (GUI.Button(new Rect(0f, 0f, 100f, 100f), "IsInstalled"))
		{
		}
	}
}
