using UnityEngine;

/// <summary>
/// Простая конечная машина состояния.
/// </summary>
public class SimpleFSM: MonoBehaviour
{
    #region Прямые Методы

    /// <summary>
    /// Функция инициализации.
    /// </summary>
    void Start()
    {
		
    }
	
    /// <summary>
    /// Функция апдейта.
    /// </summary>
    void Update()
    {
		
    }    
    #endregion
}
