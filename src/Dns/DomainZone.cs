/*
 * Data model for a domain with its owner account, name, contact sets, WHOIS data, name servers and
 * transfer fields; only Name is validated as required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Dns
{
    public class DomainZone
    {
        public virtual string ID { get; set; }
        public string UserAccountID { get; set; }
        /// <summary>
        /// Rejects null, empty or whitespace-only names.
        /// </summary>
        [Required(ErrorMessage = "Required field")]
        public string Name { get; set; }
        public WhoisInfo Whois { get; set; }
        public DomainContact Registrant { get; set; }
        public DomainContact Billing { get; set; }
        public DomainContact Admin { get; set; }
        public DomainContact Zone { get; set; }
        public System.DateTime StatusDate { get; set; }
        /// <summary>
        /// Starts as an empty array, so enumerating it needs no null check unless a caller assigns
        /// null.
        /// </summary>
        public string[] NameServers { get; set; } = Array.Empty<string>();
        public string Registrar { get; set; } = string.Empty;
        public string ExternalId { get; set; } = string.Empty;
        public string TransferIn { get; set; } = string.Empty;
        public string TransferOut { get; set; } = string.Empty;
    }
}
