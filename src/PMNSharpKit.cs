/// <summary>
/// Same shape as PMAction&lt;T&gt; but a distinct type; the two are not assignable to each other
/// without wrapping.
/// </summary>
public delegate void PMNAction<T>(T t);
public delegate void PMNAction<T,K>(T t, K k);

public enum PMNResourcePlace
{
    unity_resource,
    normal_file,
    url
}

public enum PMNResourceType
{
    texture,
    text_asset,
    mesh
}
