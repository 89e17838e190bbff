using UnityEngine;

public delegate void RespawnAirplaneDelgate();
