/*
 * A MovementHelper whose Snap keeps its height even when snapHeight is set.
 */
using UnityEngine;

public class FixedHeightMovementHelper : MovementHelper
{
}
