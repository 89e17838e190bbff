/// <summary>
/// The part of Name that CoreConfig uses: a name kept as its hash (-1 for none). Name.cs, with its
/// name table, replaces this file when it joins the build.
/// </summary>
public struct Name
{
	public int hash;

	public Name(string name)
	{
		hash = name != null ? name.GetHashCode() : -1;
	}
}
