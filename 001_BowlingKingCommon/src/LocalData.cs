/// <summary>
/// One language's settings for a font: the dynamic font to load, spacing, label scale and offset.
/// </summary>
public class LocalData
{
	public string	fontName;
	public float	spaceX;
	public float	spaceY;
	public float	scaleRev;
	public float	posX;
	public float	posY;
}
