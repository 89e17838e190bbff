using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The in-house more-games screen, filled with the games from the config.
/// </summary>
public class MoreGamesUI : MonoBehaviour
{
    public Dictionary<string, MoreGamesXmlValue> MoreGamesData;
}
