/*
 * Holds one application order for billing (owner, type, quota, timestamps, running flag and
 * argument lists), with the owner and ID left out of JSON serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json.Serialization;
using velrora.pro.api.K8s;

namespace velrora.pro.api.Billing;

public class AppOrder
{
    [JsonIgnore]
    public string UserAccountID { get; set; }
    public string Title { get; set; }
    public string AppType { get; set; }
    public string SubType { get; set; }
    [DisplayName("Order number")]
    public int Number { get; set; }
    public QuotaModel Quota { get; set; }
    public DateTime Created { get; set; }
    public DateTime Updated { get; set; }
    public bool Running { get; set; }
    public DateTime? Locked { get; set; }
    public DateTime? Closed { get; set; }
    public List<ApplicationArgs> Details { get; set; }
    public List<ApplicationArgs> ExecDetails { get; set; }

    /// <summary>
    /// Builds the app name from the order number, so Number 42 gives "app42" and orders sharing a
    /// number share a name.
    /// </summary>
    public string Appname()
    {
        return $"app{Number}";
    }
    /// <summary>
    /// Defaults to an empty string rather than null.
    /// </summary>
    [JsonIgnore]
    public virtual string ID { get; set; } = string.Empty;
}
