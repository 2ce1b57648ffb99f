/*
 * Abstract base component whose only member is the State enum used by derived game classes.
 */
using UnityEngine;

using BowlingKingCommon;

public abstract class GameBase : MonoBehaviour
{
	//게임 상태
	protected enum State
	{
		Init,	
		Lobby,
		Room,
		GameReady,
		Play,
		Replay,
		EndTurn,
		EndGame,
		Exit
	};

}
