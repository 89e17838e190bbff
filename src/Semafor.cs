/*
 * Counts Block and Unblock calls under a lock; IsBlocked is true while Blocks outnumber Unblocks.
 */
using UnityEngine;

public class Semafor
{
	private int semafor;
	
	public Semafor()
	{
		semafor = 0;
	}

	public void Block()
	{
		lock (this)
		{
			++ semafor;
		}
	}
	
	public bool IsBlocked()
	{
		lock (this)
		{
			return semafor > 0;
		}
	}

	public void Unblock()
	{
		lock (this)
		{
			-- semafor;
		}
	}
}
