/*
 * Holds one ball's stats and texts in public fields set once by the constructor. Static helpers
 * build resource paths by appending an asset id to a fixed prefix.
 */
using UnityEngine;

public class EquipmentInfo
{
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

	const string ballPath = "Ball/ball";
	const string ballIconPath = "Ball/ballicon";

	public EquipmentInfo(int _id, string _codeName, string _name, string _assetId, float _throwPowerMin, float _throwPowerMax, float _tiltPowerLeft, float _tiltPowerRight, float _ballMass, float _throwHeight, string _description)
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
	/// Asset id 3 gives "Ball/ball3". The parameter is an int, while the field assetId is a string.
	/// </summary>
	public static string GetEquipAssetPath(int _assetId)
	{
		return ballPath + _assetId;
	}

	/// <summary>
	/// The same scheme with the icon prefix: asset id 3 gives "Ball/ballicon3".
	/// </summary>
	public static string GetEquipIconPath(int _assetId)
	{
		return ballIconPath + _assetId;
	}
}
