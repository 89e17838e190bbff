/*
 * A mutable pair holding a first value and a second value.
 */
using UnityEngine;

public class Tuple<T, U>
{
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
