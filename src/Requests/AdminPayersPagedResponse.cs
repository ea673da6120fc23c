/*
 * Pages payer records for an admin list, each with its owner, its directly assigned supplier and
 * the resolved effective supplier. A separate request changes one payer's supplier assignment.
 * SystemContragentId holds the raw assignment, while the Effective fields hold what is actually
 * used after fallback, and IsCustomSupplier tells the two cases apart.
 */
using System.Collections.Generic;

using velrora.pro.api.Billing;

namespace velrora.pro.api.Requests
{
    public class AdminPayerItem
    {
        public string ID { get; set; } = string.Empty;
        public string UserAccountID { get; set; } = string.Empty;
        public string OwnerName { get; set; } = string.Empty;
        public string OwnerEmail { get; set; } = string.Empty;
        /// <summary>
        /// Initialized to a new Contragent, so the nested contragent is never null by default.
        /// </summary>
        public Contragent Contragent { get; set; } = new();
        public string? SystemContragentId { get; set; }            // null = legacy (global fallback)
        public string EffectiveSystemContragentId { get; set; } = string.Empty;   // resolved actual EID
        public string EffectiveSystemContragentName { get; set; } = string.Empty;
        public bool IsCustomSupplier { get; set; }                  // true = dedicated supplier for this payer
        public bool AssignedSupplierDisabled { get; set; }          // true = assigned supplier inactive (deleted/disactive)
    }

    public class AdminPayersPagedResponse
    {
        /// <summary>
        /// TotalCount is a long, while Page and PageSize are ints.
        /// </summary>
        public long TotalCount { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
        public List<AdminPayerItem> Items { get; set; } = new();
        /// <summary>
        /// Unlike the name field below, the id has no initializer and stays null unless set.
        /// </summary>
        public string DefaultSystemContragentId { get; set; }
        public string DefaultSystemContragentName { get; set; } = string.Empty;
    }

    public class AssignPayerSystemContragentRequest
    {
        public string? SystemContragentId { get; set; }  // null/empty = revert to EID
    }
}
