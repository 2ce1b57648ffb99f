/// <summary>
/// One entry of Resources/LocalInfo: the UIFont it adjusts and its settings for each language.
/// </summary>
public class LocalInfo
{
	public string		fontName;
	public LocalData	english;
	public LocalData	french;
	public LocalData	spanish;
	public LocalData	portuguese;
	public LocalData	italian;
	public LocalData	russian;
	public LocalData	japanese;
	public LocalData	chinese;
	public LocalData	turkish;
	public LocalData	german;
	public LocalData	korean;
}
