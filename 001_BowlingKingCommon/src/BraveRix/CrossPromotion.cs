namespace BraveRix
{
	public enum CPM_EventType
	{
		Login = 0,
		LevelUp,
		Regist,
	}

	public class CPM_EventRequest
	{
		public CPM_EventType EventType;
		public string UID;
		public int Value;
	}

	/// <summary>
	/// A cross promotion banner. BeginTimeSpan and EndTimeSpan are the seconds from now to its
	/// start and its end: it shows while the first is not above 0 and the second not below 0.
	/// ClientToOpenStores lists the store names (ConverteStoreType) it shows in, comma separated.
	/// </summary>
	public class CPM_PromotionInfo
	{
		public string ClientToImageUrl;
		public string ClientToUrl;
		public string ClientToOpenStores;
		public long BeginTimeSpan;
		public long EndTimeSpan;
	}
}
