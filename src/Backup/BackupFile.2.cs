using System;

namespace velrora.pro.api.Backup;

public record BackupFile(string Name, DateTime CreatedAt) : IBackupEntry;
