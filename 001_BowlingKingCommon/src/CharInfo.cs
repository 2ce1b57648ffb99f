/// <summary>
/// Plain record of one character's design data, filled once by the constructor; name and
/// description are stored as given, with no localization lookup, unlike BallInfo.
/// </summary>
public class CharInfo
{
    public int id;
    public string codeName;
    public string name;
    public int effectGroupID;
    public string assetId;
    public string description;

    public CharInfo( int _id, string _codeName, string _name, int _effectGroupID, string _assetId, string _description )
    {
        id = _id;
        assetId = _assetId;
        codeName = _codeName;
        name = _name;
        effectGroupID = _effectGroupID;
        description = _description;
    }
}
