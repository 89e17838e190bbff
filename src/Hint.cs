public class Hint
{
	public int index;
	public string text;
	
	public Hint (int index, string text)
	{
		this.index = index;
		this.text = text;
	}
	
	/// <summary>
	/// Starts as null, so code that reads it must handle null.
	/// </summary>
	public static Hint ErrorHint = null;
}
