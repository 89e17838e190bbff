/// <summary>
/// A hint's text together with its index in the current hint list.
/// </summary>
public class Hint
{
	public int index;
	public string text;
	
	public Hint (int index, string text)
	{
		this.index = index;
		this.text = text;
	}
	
	public static Hint ErrorHint = null;
}
