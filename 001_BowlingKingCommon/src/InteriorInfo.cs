/// <summary>
/// Plain record of one interior's design data; CameraWidth defaults to 30 but the constructor
/// always overwrites it, and GetName translates the stored Name key through DesignDataLocalization
/// on each read.
/// </summary>
public class InteriorInfo
{
    public int ID;
    public string Name = string.Empty;
    public int EffectGroupID;
	public string Interior_Desc = string.Empty;
	public string AssetID = string.Empty;
	public int CameraWidth = 30;
	
	public InteriorInfo( int _id, string _name, int _effectGroupID, string _desc, string _assetID, int _cameraWidth ) 
	{ 
		ID              = _id; 
		Name            = _name;
		EffectGroupID   = _effectGroupID;
		Interior_Desc     = _desc;
		AssetID         = _assetID;
		CameraWidth		= _cameraWidth;
	}
	
	public string GetName
	{
		get { return DesignDataLocalization.Instance.Get( Name ); }
	}
}
