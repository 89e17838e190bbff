/// <summary>
/// Callback shapes for ad events: no arguments, an int, one or two strings, a string array, or one
/// or two generic values.
/// </summary>
public delegate void AdAction();

public delegate void AdActionDoubleString(string value1, string value2);

public delegate void AdActionInt(int value);

public delegate void AdActionString(string value);

public delegate void AdActionStrings(string[] value);

public delegate void AdAction<T>(T t);

public delegate void AdAction<T, K>(T t, K k);
