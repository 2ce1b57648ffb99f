/*
 * Adds nothing to GameUIBase, so its virtual hooks stay empty.
 */
using UnityEngine;

public class SagaGameUI : GameUIBase
{
}
