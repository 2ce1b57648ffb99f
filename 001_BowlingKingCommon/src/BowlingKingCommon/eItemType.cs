namespace BowlingKingCommon
{
	/// <summary>
	/// Values are pinned 0 to 7 and survive reordering. There is no count member.
	/// </summary>
	public enum eItemType : int
	{
		Invalid = -1,

		//! RO_Equip_Ball
		EquipBall = 0,

		//! RO_CSItem
		ConsumableItem = 1,

		//! RO_IQuestionBox
		QuestionBox = 2,

		//! RO_Rollback
		RollbackFrame = 3,

		//! RO_EquipPin
		EquipPin = 4,

		//! RO_EquipLane
		EquipLane = 5,

        //! RO_EquipChar
        EquipChar = 6,

        // RO_EquipInterior
        EquipInterior = 7,
    }
}
