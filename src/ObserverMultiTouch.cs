/*
 * Tracks one multi-touch gesture and hands itself to a DragObserver at its start, at each move and
 * at its end. Touch ids are 1-based, so id 1 uses Touches[0].
 */
using UnityEngine;
using System;

public class ObserverMultiTouch
{	
	public bool Running = false;
	public bool Start = false;
	public int ModifiedTouchIdx;	
	public int TouchCount = 0;
	public int MultiTouchId = 0;
	public ObserverTouch[] Touches;
	public UnityEngine.Object UserData;
	public MultiTouchDelegate TouchDelegate;
	public DragObserver Observer = new DragObserver();

	public  ObserverMultiTouch( int multiId )
	{
		Running = false;
		Start = false;
		MultiTouchId = multiId;
	}


	/// <summary>
	/// Touches is not created here and must be assigned first; MultiStart fires only while
	/// CreateMultiTouch has not yet set Start.
	/// </summary>
	public void BeginMultiTouch( int touchId )
	{
		ModifiedTouchIdx = touchId - 1;
		Touches[ ModifiedTouchIdx ].id = touchId;
		if ( Start == false )
			Observer.MultiStart( this );
	}


	public void EndMultiTouch()
	{
		Observer.MultiEnd( this );
	}


	public void CreateMultiTouch()
	{
		Start = true;
		Running = true;
	}


	public void MultiTouch( int TouchId )
	{
		ModifiedTouchIdx = TouchId - 1;
		Observer.DrawMulti( this );
	}
}
