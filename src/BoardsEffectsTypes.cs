/// <summary>
/// Eight effect kinds for nail and bracelet boards, numbered 0 through 7.
/// </summary>
public enum BoardsEffectsTypes
{
    nailShapesBoard = 0,
    braceletsBoard = 1,
    nailColor = 2,
    nailFullTex = 3,
    nailTransTex = 4,
    nailPeak = 5,
    nailDecoration = 6,
    nailJewelry = 7
}
