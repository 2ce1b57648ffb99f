/*
 * Subclasses GameUIScoreBase without adding or overriding any member.
 */
using UnityEngine;

public class SagaGameUIScore : GameUIScoreBase
{
}
