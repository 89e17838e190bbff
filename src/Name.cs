/*
 * A string identified by its hash, with the hash-to-text pair recorded in NameTable so the text
 * can be looked up later. A null string or null GameObject gives hash -1, as Name.None does, and
 * records nothing. The GameObject form hashes the object's name. Two strings with equal hashes
 * become the same Name, and the later one's text replaces the earlier in the table.
 */
using UnityEngine;

public struct Name
{
	public int hash;
	
	public static readonly Name None = new Name((string)null);
	
	public Name(string name)
	{
		if (name != null)
		{
			hash = name.GetHashCode();
		
			NameTable.Instance().Register(this, name);
		}
		else
		{
			hash = -1;
		}
	}
	
	public Name(GameObject gameObj)
	{
		if (gameObj != null)
		{
			string name = gameObj.name;
			
			hash = name.GetHashCode();
		
			NameTable.Instance().Register(this, name);
		}
		else
		{
			hash = -1;
		}
	}
}
