/// <summary>
/// Event callback shapes taking no argument, one item, or two items of generic types.
/// </summary>
public delegate void CAEvent();

public delegate void CAEvent<T>(T item);

public delegate void CAEvent<T, K>(T item1, K item2);
