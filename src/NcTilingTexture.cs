/*
 * Applies texture tiling and offset through SetTextureTilingAndOffset once at Start. With
 * m_bFixedTileSize on it reapplies them every frame; with it off, only OnUpdateToolData reapplies
 * them.
 */
using UnityEngine;

public partial class NcTilingTexture : NcEffectBehaviour 
{
	public float m_fTilingX				= 1.0f;
	public float m_fTilingY				= 1.0f;
	public float m_fOffsetX				= 0.0f;
	public float m_fOffsetY 			= 0.0f;
	public bool  m_bFixedTileSize		= false;
	
	void Start () 
	{
		SetTextureTilingAndOffset();
		// Reading renderer.material here gives the renderer its own material instance.
		Debug.Log( "NcTilingTexture: " + name + " tiled " + renderer.material.mainTextureScale + " offset " + renderer.material.mainTextureOffset );
	}
	
	void Update () 
	{
		if( m_bFixedTileSize )	
			SetTextureTilingAndOffset();
	}
	
	public override void OnUpdateToolData()
	{
		if( m_bFixedTileSize == false )	
			SetTextureTilingAndOffset();
	}
}
