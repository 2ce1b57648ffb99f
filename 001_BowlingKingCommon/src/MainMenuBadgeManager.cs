/*
 * Holds one lazily created, shared table of badge counts per main menu entry; Set replaces the
 * whole table by reference.
 */
using UnityEngine;
using System.Collections.Generic;
using BowlingKingCommon;
using BowlingKingWebCommon;

public class MainMenuBadgeManager
{
	private Dictionary<EMAIN_MENU_ID, int> dicMainMenuBadge;

	#region singleton
	private static MainMenuBadgeManager s_instance;

	public static MainMenuBadgeManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new MainMenuBadgeManager();
			}
			return s_instance;
		}
	}
	#endregion

	public void Set(Dictionary<EMAIN_MENU_ID, int> dicInfo)
	{
		dicMainMenuBadge = dicInfo;
	}

	/// <summary>
	/// Returns 0 before any Set call, after Set(null), and for ids missing from the table.
	/// </summary>
	public int Get(EMAIN_MENU_ID id)
	{
		if (dicMainMenuBadge == null)
		{
			return 0;
		}

		if (dicMainMenuBadge.ContainsKey(id))
		{
			return dicMainMenuBadge[id];
		}

		return 0;
	}
}
