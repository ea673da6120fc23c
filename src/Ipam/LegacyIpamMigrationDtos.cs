/*
 * Options and report for the one-off migration of address data. The request narrows the run to one
 * subnet or one address and switches four stages on or off: subnets with addresses, lease history,
 * enrichment from VM and billing data, and synthesis of leases for running VMs that have no
 * history; all four default to on. The report pairs scanned counts with ReadyOrMigrated counts,
 * which cover both a dry run and a real one, and adds lease reconstruction and enrichment counts,
 * VM loading counts, errors, per-subnet summaries, sample leases and warnings.
 */
namespace velrora.pro.api.Ipam
{
    /// <summary>
    /// Параметри одноразової міграції таблиць IPAM зі старої PHP-платформи v1.
    /// </summary>
    public class LegacyIpamMigrationRequest
    {
        /// <summary>CIDR для тестового пiдмножини (напр. "100.64.24.0/24") или null для всiх.</summary>
        public string? SubnetFilter { get; set; }

        /// <summary>Конкретна IP-адреса для точковоi мiграцii её лiзингiв.</summary>
        public string? IpFilter { get; set; }

        /// <summary>Головний перемикач: переносити пiдмережi та адреси зi стану ipmgr_*.</summary>
        public bool MigrateSubnetsAndAddresses { get; set; } = true;

        /// <summary>Переносити повну iсторiю виділень з dhcpdmonitoring.</summary>
        public bool MigrateHistory { get; set; } = true;

        /// <summary>
        /// Збагачувати записи iсторii актуальними O/N current-стану (vnet_vm)
        /// i даними бiллiнгу (usr_accounts, usr_contragents, orders_v2).
        /// </summary>
        public bool EnrichWithOpenNebulaAndBilling { get; set; } = true;

        /// <summary>
        /// Синтезувати вiдсутнi вiдкритi lease-записи для активних ВМ у OpenNebula,
        /// якi не мали попереднiх записiв iсторii.
        /// </summary>
        public bool SynthesizeMissingOpenNebulaLeases { get; set; } = true;
    }

    /// <summary>
    /// Per-subnet line of the report: addresses split into in-use, protected, reserved and
    /// available, the linked virtual networks, and how many history rows were fetched, leases
    /// rebuilt and leases enriched.
    /// </summary>
    public class LegacyIpamSubnetMigrationSummary
    {
        public string Cidr { get; set; } = string.Empty;
        public string Gateway { get; set; } = string.Empty;
        public string Note { get; set; } = string.Empty;
        public int TotalIps { get; set; }
        public int InUseIps { get; set; }
        public int ProtectedIps { get; set; }
        public int ReservedIps { get; set; }
        public int AvailableIps { get; set; }
        public List<int> LinkedVnetIds { get; set; } = [];
        public int HistoryRowsFetched { get; set; }
        public int LeasesReconstructed { get; set; }
        public int LeasesEnriched { get; set; }
    }

    /// <summary>
    /// A flattened lease for preview, where ConsumerType is a string, unlike the enum on
    /// IpLeaseHistoryDto.
    /// </summary>
    public class LegacyIpamMigrationSampleLease
    {
        public string Ip { get; set; } = string.Empty;
        public string SubnetCidr { get; set; } = string.Empty;
        public string ConsumerType { get; set; } = string.Empty;
        public DateTime AllocatedAt { get; set; }
        public DateTime? ReleasedAt { get; set; }
        public bool IsActive { get; set; }
        public string? Domain { get; set; }
        public int? VmId { get; set; }
        public int? ServiceNumber { get; set; }
        public string? UserAccountId { get; set; }
        public string? OwnerName { get; set; }
        public string? EnrichmentSource { get; set; }
    }

    /// <summary>
    /// StartedAt and FinishedAt bound the run; scanned history events pair with audit events, not
    /// with leases.
    /// </summary>
    public class LegacyIpamMigrationReport
    {
        public bool DryRun { get; set; }
        public DateTime StartedAt { get; set; }
        public DateTime FinishedAt { get; set; }

        public int SubnetsScanned { get; set; }
        public int SubnetsReadyOrMigrated { get; set; }

        public int AddressesScanned { get; set; }
        public int AddressesReadyOrMigrated { get; set; }

        public int HistoryEventsScanned { get; set; }
        public int AuditEventsReadyOrMigrated { get; set; }

        // ── Лiзинги / iсторiя ─────────────────────────────────────────────────
        public int LeasesReconstructed { get; set; }
        public int LeasesEnrichedWithAccount { get; set; }
        public int LeasesEnrichedWithVm { get; set; }

        // ── Додатково лiзинги активних OpenNebula вiртуальних машин ──────────
        public int OpenNebulaActiveVmsLoaded { get; set; }
        public int OpenNebulaDoneVmsLoaded { get; set; }
        public int SynthesizedOpenNebulaLeases { get; set; }

        /// <summary>
        /// A plain count, while warnings are kept as text in Warnings.
        /// </summary>
        public int Errors { get; set; }

        public List<LegacyIpamSubnetMigrationSummary> Subnets { get; set; } = [];
        public List<LegacyIpamMigrationSampleLease> SampleLeases { get; set; } = [];
        public List<string> Warnings { get; set; } = [];
    }
}
