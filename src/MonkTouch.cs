using UnityEngine;

public delegate void ObserverColliderTouchEventHandler(ObserverTouch touch);
/// <summary>
/// Unlike the other two delegates, this one carries no touch data.
/// </summary>
public delegate void MultiTouchDispatchDelegate();

public delegate void MultiTouchDelegate(ObserverMultiTouch touch);
