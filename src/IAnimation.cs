/// <summary>
/// Minimal contract for anything that can start playing an animation.
/// </summary>
public interface IAnimation
{
    void Play();
}
