/// <summary>
/// Проверка выполнения достижения по статистике.
/// </summary>
public delegate bool CompletionCheckDelegate(Achievement achievement, StatisticsManager.Statistics stats);
