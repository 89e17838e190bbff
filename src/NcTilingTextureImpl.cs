using UnityEngine;

public partial class NcTilingTexture
{
	/// <summary>
	/// Sets the material's tiling and offset. With fixed tile size the tiling grows with the
	/// object's scale, so a tile keeps its size: tiling 1 on an object scaled 3 repeats 3 times.
	/// </summary>
	void SetTextureTilingAndOffset()
	{
		if( m_bFixedTileSize )
			renderer.material.mainTextureScale = new Vector2( m_fTilingX * transform.lossyScale.x, m_fTilingY * transform.lossyScale.y );
		else
			renderer.material.mainTextureScale = new Vector2( m_fTilingX, m_fTilingY );
		renderer.material.mainTextureOffset = new Vector2( m_fOffsetX, m_fOffsetY );
	}
}
