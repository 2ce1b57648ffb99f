/*
 * Pairs a reward cost type with a count; the Chip default is always replaced by the constructor's
 * argument.
 */
using UnityEngine;

public class ItemSubstituteInfo
{
    public CommonDefine.RewardCostType CostType = CommonDefine.RewardCostType.Chip;
    public int CostCount;

    public ItemSubstituteInfo( CommonDefine.RewardCostType _costType, int _cost )
    {
        CostType = _costType;
        CostCount = _cost;
    }
}
