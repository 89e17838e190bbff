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
