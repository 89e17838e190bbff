using UnityEngine;

/// <summary>
/// Takes and returns nothing, so a handler works only from its own state.
/// </summary>
public delegate void RespawnAirplaneDelgate();
