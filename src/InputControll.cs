using UnityEngine;

/// <summary>
/// One on-screen input control of the player's input.
/// </summary>
public class InputControll : MonoBehaviour
{
}
