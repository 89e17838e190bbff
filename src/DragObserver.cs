/// <summary>
/// Follows one multi-touch gesture: its start, each change and its end.
/// </summary>
public class DragObserver
{
	public void MultiStart(ObserverMultiTouch touch)
	{
		touch.CreateMultiTouch();
	}

	public void MultiEnd(ObserverMultiTouch touch)
	{
		touch.Running = false;
		touch.Start = false;
	}

	public void DrawMulti(ObserverMultiTouch touch)
	{
	}
}
