/*
 * Holds one reselect price entry: a select count with its cost type, cost amount and sale
 * percentage, all fixed by the constructor.
 */
using UnityEngine;

public class CollectionReselectInfo
{
    public int selectCount;
    public CommonDefine.CostType costType;
    public int cost;
    public int salePercent;

    public CollectionReselectInfo( int _selectCount, CommonDefine.CostType _costType, int _cost, int _sale )
    {
        selectCount = _selectCount;
        costType = _costType;
        cost = _cost;
        salePercent = _sale;
    }
}
