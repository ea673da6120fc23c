using System.IO;

namespace velrora.pro.api;

/// <summary>
/// Информация о файле для отправки пользователю
/// </summary>
public class FileInfoData
{
    /// <summary>
    /// Поток с данными
    /// </summary>
    public Stream Stream { get; set; } = null!;

    /// <summary>
    /// Тип контента
    /// </summary>
    public string ContentType { get; set; } = null!;

    /// <summary>
    /// Расширение файла
    /// </summary>
    public string? Extension { get; set; }
}
