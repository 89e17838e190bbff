/// <summary>
/// Maps a float parameter t to a float value through Calculate.
/// </summary>
public interface IInterpolation
{
    float Calculate(float t);
}
