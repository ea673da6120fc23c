namespace velrora.pro.api.Backup;

/// <summary>
/// ResponseModel файла бекапа
/// </summary>
/// <param name="Name">Имя файла</param>
/// <param name="CreatedAt">Время создания файла</param>
public record BackupFile(string Name, DateTime CreatedAt) : IBackupEntry;

/// <summary>
/// Интерфейс для записи бекапа
/// </summary>
public interface IBackupEntry
{
    /// <summary>
    /// Имя файла
    /// </summary>
    public string Name { get; }
    /// <summary>
    /// Время создания 
    /// </summary>
    public DateTime CreatedAt { get; }
}
