/// <summary>
/// Same shape as PMAction&lt;T&gt; but a distinct type; the two are not assignable to each other
/// without wrapping.
/// </summary>
public delegate void PMNAction<T>(T t);
public delegate void PMNAction<T,K>(T t, K k);

public enum PMNResourcePlace
{
    Unity,
    Local,
    Internet
}

public enum PMNResourceType
{
    Texture,
    Prefab,
    Prototype
}
