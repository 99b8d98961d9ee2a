using UnityEngine;

/// <summary>
/// Marks a terrain with an id string for EasyRoads3D road building.
/// </summary>
public class EasyRoads3DTerrainID : MonoBehaviour
{
	public string terrainid;
}
