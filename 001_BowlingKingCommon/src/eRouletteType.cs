/// <summary>
/// Roulette reward section; each value equals the SectionID of New_RefRouletteRewardInfo.
/// </summary>
public enum eRouletteType
{
	Ball = 1,
	SpinFree = 3,
	Spin = 4,
}
