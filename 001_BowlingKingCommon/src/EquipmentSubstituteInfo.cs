/*
 * Pairs an id with a cost type and amount, all set once by the constructor.
 */
using UnityEngine;

public class EquipmentSubstituteInfo
{
	public int id;
	public CommonDefine.RewardCostType costType;
	public int cost;

	public EquipmentSubstituteInfo(int _id, CommonDefine.RewardCostType _costType, int _cost)
	{
		id = _id;
		costType = _costType;
		cost = _cost;
	}
}
