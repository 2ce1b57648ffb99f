/*
 * Holds one ball's design data as public fields, each set once by the constructor: id, code and
 * display names, asset reference, throw power range, left and right tilt power, mass, throw height
 * and description.
 */
using UnityEngine;

public class BallInfo
{
    const string ballPath = "Ball/ball";
    const string ballIconPath = "Ball/ballicon";

    public int id;
    public string codeName;
    public string name;
    public string assetId;
    public float throwPowerMin;
    public float throwPowerMax;
    public float tiltPowerLeft;
    public float tiltPowerRight;
    public float ballMass;
    public float throwHeight;
    public string description;

    public BallInfo( int _id, string _codeName, string _name, string _assetId, float _throwPowerMin, float _throwPowerMax,
        float _tiltPowerLeft, float _tiltPowerRight, float _ballMass, float _throwHeight, string _description )
    {
        id = _id;
        assetId = _assetId;
        codeName = _codeName;
        name = _name;
        throwPowerMin = _throwPowerMin;
        throwPowerMax = _throwPowerMax;
        tiltPowerLeft = _tiltPowerLeft;
        tiltPowerRight = _tiltPowerRight;
        ballMass = _ballMass;
        throwHeight = _throwHeight;
        description = _description;
    }

    /// <summary>
    /// name and description hold localization keys; these properties translate them through
    /// DesignDataLocalization on every read, so the raw fields always keep the keys.
    /// </summary>
    public string Name { get { return DesignDataLocalization.Instance.Get( name ); } }
    public string Description { get { return DesignDataLocalization.Instance.Get( description ); } }
}
