/// <summary>
/// Класс анимации
/// </summary>
public static class Animator
{
}
