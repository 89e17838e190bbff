using System.Collections.Generic;

public class NameTable
{
    /// <summary>
    /// Single shared table, reached through NameTable.Instance().
    /// </summary>
    private static NameTable instance = null;

    private Dictionary<int, string> nameTable;
}
