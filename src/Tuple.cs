using UnityEngine;

public class Tuple<T, U>
{
	/// <summary>
	/// Public mutable fields, so either element can be changed after construction.
	/// </summary>
	public T first;
	public U second;

	public Tuple (T first, U second)
	{
		this.first = first;
		this.second = second;
	}

	public Tuple ()
	{
	}
}
