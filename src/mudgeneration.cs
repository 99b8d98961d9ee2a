/*
 * Switches surface particle effects to match the terrain texture under this object. Start hides
 * the three surface effects and caches the active terrain's whole alphamap and its layer count.
 * Each frame, Update turns PArticles1 on or off by the player's speed. It then maps this object's
 * position to an alphamap cell, takes the layer with the greatest weight there, and turns on the
 * matching effect: layer 0 for grass, 3 for water and 2 for sand.
 */
using UnityEngine;
public class mudgeneration : MonoBehaviour {

	public GameObject sandparticles;
	public GameObject waterparticle;
	public GameObject grasparticels;
	public GameObject PArticles1;
	public GameObject Truck; 
	public TerrainData mTerrainData;	
	public int alphamapWidth;
	public int alphamapHeight;
	public int mNumTextures;	
	private float [,,] mSplatmapData = null;
	// Use this for initialization
	void  Start () {
		grasparticels.SetActive (false);
		waterparticle.SetActive (false);
		sandparticles.SetActive (false);

		mTerrainData = Terrain.activeTerrain.terrainData;
		alphamapWidth = mTerrainData.alphamapWidth;
		alphamapHeight = mTerrainData.alphamapHeight;

		mSplatmapData = mTerrainData.GetAlphamaps(0,0,alphamapWidth,alphamapHeight);
		// GetAlphamaps returns a [height, width, layers] array, so the total element count divided
		// by width times height is the layer count. For example, 512 by 512 with 4 layers gives 4.
		mNumTextures = mSplatmapData.Length / (mTerrainData.alphamapWidth*mTerrainData.alphamapHeight);
	}
	
	Vector3 ConvertToSplatMapCoordinate (Vector3 playerPos) {
		Vector3 vecRet = new Vector3();
		Terrain ter = Terrain.activeTerrain;
		Vector3 terPosition = ter.transform.position;
		// Example: 250 m into a 500 m terrain with alphamap width 512 gives 256; at or beyond an edge
		// it gives the edge cell.
		vecRet.x = Mathf.Clamp (((playerPos.x - terPosition.x) / ter.terrainData.size.x) * ter.terrainData.alphamapWidth, 0, ter.terrainData.alphamapWidth - 1);     
		vecRet.z = Mathf.Clamp (((playerPos.z - terPosition.z) / ter.terrainData.size.z) * ter.terrainData.alphamapHeight, 0, ter.terrainData.alphamapHeight - 1);
		return vecRet;
	}
	
	// Update is called once per frame
	void Update () {
		Truck = GameObject.FindGameObjectWithTag("Player");
		// The effect is off whenever the controller reports a speed below 2.
		if(Truck.GetComponent<RCCCarControllerV2>().speed<2)
		{
			PArticles1.SetActive(false);
		}else{
			PArticles1.SetActive(true);
		}

	int checktexture = GetActiveTerrainTextureIdx ();

	// Any other index, such as 1, leaves the three effects as they were in the previous frame.
	if (checktexture == 0) {
			grasparticels.SetActive (true);
		waterparticle.SetActive (false);
		sandparticles.SetActive (false);
	}
	if (checktexture == 3) {
		grasparticels.SetActive (false);
			waterparticle.SetActive (true);
		sandparticles.SetActive (false);
	}
	if (checktexture == 2) {
		grasparticels.SetActive (false);
		waterparticle.SetActive (false);
			sandparticles.SetActive (true);
	}
	}
	int GetActiveTerrainTextureIdx () {
		Vector3 PlayerPos = gameObject.transform.position;
		Vector3 TerrainCord = ConvertToSplatMapCoordinate (PlayerPos);
		int ActiveTerrainIndex = 0;
		float LargestOpacity = 0f;
		
		
		for (int i = 0; i < mNumTextures; i++) {
			
			// The array is indexed z first, then x. Because the comparison is strict, ties keep
			// the lower index, and a cell whose weights are all zero returns 0.
			if (LargestOpacity < mSplatmapData [(int)TerrainCord.z, (int)TerrainCord.x, i]){
				LargestOpacity = mSplatmapData [(int)TerrainCord.z, (int)TerrainCord.x, i];
				ActiveTerrainIndex = i;}
		}
		return ActiveTerrainIndex;
	}
}
