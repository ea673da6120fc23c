namespace velrora.pro.api;

/// <summary>
/// Тип файла пользователя
/// </summary>
public enum FileType
{
    /// <summary>
    /// Аватар
    /// </summary>
    AVATAR = 0,

    /// <summary>
    /// Причина смены почты
    /// </summary>
    EMAILCHANGEREASON = 1
}
