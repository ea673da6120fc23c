/*
 * Reports one storage account's quota, usage and access settings. Sizes are decimal gigabytes,
 * except AllowedFreeGb, which is a whole number.
 */
namespace velrora.pro.api.Response
{
    public class StorageStat
    {
        public decimal QuotaGb { get; set; }

        // Quota from FTP SITE command.
        // IdEc2 server returns 0 because shared-drive NFS registers no quota in filedata.
        // Falls back to order Size for the response "Quota" field.
        public decimal LiveQuotaGb { get; set; }

        // Used space from du -sb on storage server
        public decimal UsedGb { get; set; }

        // true when SSH stats were successfully fetched
        public bool StatsAvailable { get; set; }

        /// <summary>
        /// Defaults to a fixed host name, so Server is not null unless a caller sets it so.
        /// </summary>
        public string Server { get; set; } = "storage.example";

        // true for the free storage account.
        // Controls whether the client shows the "Get extra storage" message or
        // the "Increase available storage" message when space is running low.
        public bool IsFreeStorage { get; set; }

        // Quota in GB granted for free (from SysSetting:AutoRelayImportDomainPool:AllowedFreeGb).
        // Only meaningful when IsFreeStorage is true; 0 for all paid storage orders.
        public int AllowedFreeGb { get; set; }
        /// <summary>
        /// Login and Password default to empty strings rather than null, so readers need no null
        /// checks.
        /// </summary>
        public string Login { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        /// <summary>
        /// 21 and 445 are the standard FTP and SMB ports; set these only when the storage server
        /// listens elsewhere.
        /// </summary>
        public int FtpPort { get; set; } = 21;
        public int SmbPort { get; set; } = 445;
    }
}
