/*
 * Describes a collectible piece of equipment, a pin or a lane, as design fields plus a per-slot
 * collection state. Pieces live in arrCollectPiece, one byte per slot, which only the PinInfo and
 * LaneInfo constructors allocate, sized from ShardConfigInfo; the base class reads it for slot
 * checks, the remaining count, completion and equality. The isActive flag overrides the piece
 * state: when it is set, nothing remains, IsComplete is false and IsCollecting is false. Both
 * subclasses clone with their own copy of the piece array, so progress edits on a clone leave the
 * source untouched.
 */
using UnityEngine;

[System.Serializable]
public abstract class CollectEquipmentInfo
{
    public enum Type
    {
        Pin,
        Lane,
    }
    [SerializeField]
    public Type type;               // 도구의 종류
    public int id;                  // Database id
    public int tier;                // 장비 단계
    public string codeName;         
    public int effectGroupID;       // 그룹효과
    public string gainStageId;      // 획득조건 
    public string prerequisiteId;   // 선행선택
    public string name;             // 이름
    public string description;      // 설명
    public string assetId;          // 장=파일경로 | 도구=이펙트id
    public string[] stageCondition; // 스테이지 획득조건
    /// <summary>
    /// One byte per slot; 1 marks a collected piece and 0 a missing one, as read by IsCollectSlot,
    /// RemainPieceCount and IsComplete.
    /// </summary>
    public byte[] arrCollectPiece;
    public string NewDescription = string.Empty;
    public bool isActive;

    public CollectEquipmentInfo()
    { }

    /// <summary>
    /// Sets design fields only and clears isActive; type and arrCollectPiece are left for the
    /// subclass constructor to fill.
    /// </summary>
    public CollectEquipmentInfo( int _id, int _tier, string _codeName, string _name, string _description, string _assetId, int _effectGroupID
        , string _gainStageId, string _prerequisiteId,string _NewDescription, string[] _stageCondition )
    {
        id = _id;
        tier = _tier;
        codeName = _codeName;
        name = _name;
        description = _description;
        assetId = _assetId;
        effectGroupID = _effectGroupID;
        gainStageId = _gainStageId;
        prerequisiteId = _prerequisiteId;
		NewDescription = _NewDescription;
        stageCondition = _stageCondition;
        isActive = false;
    }

    public string Name
    {
        get { return DesignDataLocalization.Instance.Get( name ); }
    }

    public string Description
    {
        get { return DesignDataLocalization.Instance.Get( description ); }
    }

    /// <summary>
    /// Reads one slot; slot must lie in 0..arrCollectPiece.Length-1 or the array access throws.
    /// </summary>
    public virtual bool IsCollectSlot( int slot )
    {
        return arrCollectPiece[slot] == 1;
    }

    public string[] PrerequisiteIds
    {
        // Splits the comma list and drops empty items, so "3,,5" gives ["3","5"] and an empty
        // string gives an empty array.
        get { return prerequisiteId.Split( new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries ); }
    }

    public virtual bool IsUnlock
    {
        get
        {
            if( isActive )
            {
                return true;
            }
            else
            {
                if( IsComplete )
                {
                    return true;
                }
                else
                {
                    return true;
                }
            }
        }
    }

    public virtual bool IsCollecting
    {
        get
        {
            if( isActive )
            {
                return false;
            }
            else
            {
                if( IsUnlock )
                    return true;
                else
                    return false;
            }
        }
    }

    /// <summary>
    /// Counts zero bytes, e.g. {1,0,1,0} gives 2; an active item reports 0 without looking at the
    /// array.
    /// </summary>
    public virtual int RemainPieceCount
    {
        get
        {
            if( isActive )
            {
                return 0;
            }
            else
            {
                int remain = 0;
                foreach( var c in arrCollectPiece )
                {
                    if( c == 0 )
                    {
                        ++remain;
                    }
                }

                return remain;
            }
        }
    }

    /// <summary>
    /// True only when no slot is 0, so {1,1,1} is complete and {1,0,1} is not; an empty array
    /// counts as complete, and an active item is never complete.
    /// </summary>
    public virtual bool IsComplete
    {
        get
        {
            if( isActive )
            {
                return false;
            }
            else
            {
                foreach( var c in arrCollectPiece )
                {
                    if( c == 0 )
                    {
                        return false;
                    }
                }

                return true;
            }
        }
    }

    /// <summary>
    /// Equal when isActive and IsUnlock match and the piece arrays match slot by slot; design
    /// fields such as id or tier are not compared.
    /// </summary>
    public override bool Equals( System.Object obj )
    {
        CollectEquipmentInfo other = (CollectEquipmentInfo)obj;
        if( isActive.Equals( other.isActive ) && IsUnlock.Equals( other.IsUnlock ) )
        {
            return EqualsCollection( other );
        }
        else
        {
            return false;
        }
    }

    public virtual bool EqualsCollection( CollectEquipmentInfo info )
    {
        if( arrCollectPiece.Length.Equals( info.arrCollectPiece.Length ) )
        {
            for( int i = 0; i < arrCollectPiece.Length; ++i )
            {
                if( arrCollectPiece[i].Equals( info.arrCollectPiece[i] ) == false )
                    return false;
            }
            return true;
        }
        else
        {
            return false;
        }
    }

}

[System.Serializable]
public class PinInfo : CollectEquipmentInfo, System.ICloneable 
{
    public PinInfo() 
        : base()
    {
        type = Type.Pin;
        // Allocated after the base constructor has run, with every slot 0, so a new pin starts
        // with all pieces missing.
        arrCollectPiece = new byte[ShardConfigInfo.Instance.PinCollectPieceCount];
    }

    public PinInfo( int _id, int _tier, string _codeName, string _name, string _description, string _assetId, int _effectGroupID
        , string _gainStageId, string _prerequisiteId,string _NewDescription, string[] _stageCondition)
        : base( _id, _tier, _codeName, _name, _description, _assetId, _effectGroupID, _gainStageId, _prerequisiteId, _NewDescription, _stageCondition ) 
    {
        type = Type.Pin;
        arrCollectPiece = new byte[ShardConfigInfo.Instance.PinCollectPieceCount];
    }

    /// <summary>
    /// MemberwiseClone copies fields shallowly, so the piece array is replaced with its own copy;
    /// stageCondition and the strings stay shared with the source.
    /// </summary>
    public object Clone()
    {
        PinInfo clone = MemberwiseClone() as PinInfo;
        clone.arrCollectPiece = (byte[])arrCollectPiece.Clone();
        return clone;
    }
}

[System.Serializable]
public class LaneInfo : CollectEquipmentInfo, System.ICloneable
{
	
	public string UnderAssetBundleID = string.Empty;
	
    public LaneInfo()
        : base()
    {
        type = Type.Lane;
        arrCollectPiece = new byte[ShardConfigInfo.Instance.LaneCollectPieceCount];
    }
    
    /// <summary>
    /// Parameter order differs from PinInfo: _UnderAssetBundleID comes before _NewDescription.
    /// </summary>
    public LaneInfo( int _id, int _tier, string _codeName, string _name, string _description, string _assetId, int _effectGroupID
        , string _gainStageId, string _prerequisiteId, string _UnderAssetBundleID, string _NewDescription, string[] _stageCondition )
        : base( _id, _tier, _codeName, _name, _description, _assetId, _effectGroupID, _gainStageId, _prerequisiteId, _NewDescription, _stageCondition ) 
    {
		UnderAssetBundleID = _UnderAssetBundleID;
        type = Type.Lane;
        arrCollectPiece = new byte[ShardConfigInfo.Instance.LaneCollectPieceCount];
    }

    public object Clone()
    {
        LaneInfo clone = MemberwiseClone() as LaneInfo;
        clone.arrCollectPiece = (byte[])arrCollectPiece.Clone();
        return clone;
    }
}
