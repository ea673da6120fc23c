namespace velrora.pro.api.Backup;

public interface IBackupEntry
{
    public string Name { get; }
    public DateTime CreatedAt { get; }
}
