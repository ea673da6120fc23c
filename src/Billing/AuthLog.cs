using System;

namespace velrora.pro.api.Billing;

/// <summary>
/// Represents a security audit event associated with user authentication flows.
/// Mapped strictly to the persistent [auth_log] relational table.
/// </summary>
public class AuthLog
{
    /// <summary> 
    /// PK for authentication log record
    /// </summary>
    public virtual string ID { get; set; } = string.Empty;

    /// <summary> 
    /// The target email address or username attempted during authentication 
    /// </summary>
    public string? UserIdentity { get; set; }

    /// <summary> 
    /// Date and time (UTC) when the event occurred 
    /// </summary>
    public DateTime Date { get; set; }

    /// <summary> 
    /// Categorical classification of the authentication transaction
    /// </summary>
    public AuthEvent Event { get; set; }

    /// <summary> 
    /// Remote client IP address initiating the request 
    /// </summary>
    public string? RemoteIP { get; set; }

    /// <summary> 
    /// HTTP header provided by the client browser 
    /// </summary>
    public string? AcceptLanguage { get; set; }

    /// <summary> 
    /// HTTP header provided by the client browser identifying device properties 
    /// </summary>
    public string? UserAgent { get; set; }

    /// <summary> 
    /// Detailed diagnostic payload, error context, or external IdP reference detail
    /// </summary>
    public string? Provider { get; set; }
}
