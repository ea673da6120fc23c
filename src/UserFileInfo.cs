namespace velrora.pro.api;

/// <summary>
/// Информация о файле пользователя
/// </summary>
public class UserFileInfo
{
    /// <summary>
    /// Тип файла
    /// </summary>
    public FileType FileType { get; set; }

    /// <summary>
    /// Индекс. Может быть общим для разных типов
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// Расширение файла
    /// </summary>
    public string? Extension { get; set; }

    /// <summary>
    /// Тип содержимого
    /// </summary>
    public string ContentType { get; set; } = string.Empty;
}
