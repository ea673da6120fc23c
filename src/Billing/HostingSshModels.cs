/*
 * Defines the data exchanged for one hosting account's SSH settings. The state view goes to the
 * client, and two requests update the configuration or attach a single key. Keys come in two
 * lists: profile keys, each with an attached flag, and external keys known only by their Hestia
 * id.
 */
using System.Collections.Generic;
using velrora.pro.api.Dns;

namespace velrora.pro.api.Billing;

/// <summary>Полное состояние SSH вкладки для конкретного хостинга (отдаётся фронту в Settings).</summary>
public class HostingSshStateView
{
    /// <summary>
    /// Available gates the rest of the view. UnavailableReason is nullable, so it can stay empty
    /// when SSH is available.
    /// </summary>
    public bool Available { get; set; }
    public string? UnavailableReason { get; set; }
    public bool Enabled { get; set; }
    /// <summary>"bash" / "nologin".</summary>
    public string Shell { get; set; } = string.Empty;
    public string SshHost { get; set; } = string.Empty;
    public int SshPort { get; set; } = 22;
    public string Username { get; set; } = string.Empty;
    public string PhpCliVersion { get; set; } = string.Empty;
    /// <summary>Список доступных на сервере php-версий (например ["8.3","8.4"]).</summary>
    public List<string> AvailablePhpVersions { get; set; } = new();
    /// <summary>Ключи из профиля аккаунта (общие для всех хостингов).</summary>
    public List<HostingProfileSshKeyItem> ProfileKeys { get; set; } = new();
    /// <summary>Ключи, прикреплённые напрямую к этому хостингу и НЕ принадлежащие профилю.</summary>
    public List<HostingExternalSshKeyItem> ExternalKeys { get; set; } = new();
}

/// <summary>
/// Pairs the profile-side Id with the server-side HestiaKeyId, so attach and detach can map between
/// the two identifiers.
/// </summary>
public class HostingProfileSshKeyItem
{
    /// <summary>ID ключа в профиле (используется для attach/detach).</summary>
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Fingerprint { get; set; } = string.Empty;
    public bool IsDefault { get; set; }
    public bool Attached { get; set; }
    /// <summary>ID ключа в Hestia (заполняется только если Attached = true).</summary>
    public string? HestiaKeyId { get; set; }
}

public class HostingExternalSshKeyItem
{
    /// <summary>ID ключа в Hestia.</summary>
    public string HestiaKeyId { get; set; } = string.Empty;
    public string Fingerprint { get; set; } = string.Empty;
}

/// <summary>Запрос на изменение SSH-конфига конкретного хостинга.</summary>
public class HostingSshUpdateRequest
{
    /// <summary>
    /// Carries the desired SSH state in one call. AttachKeyIds uses the same identifiers as
    /// HostingProfileSshKeyItem.Id.
    /// </summary>
    public bool Enabled { get; set; }
    public string? PhpCliVersion { get; set; }
    /// <summary>ID профильных ключей, прикреплённых к хостингу.</summary>
    public List<string>? AttachKeyIds { get; set; }
}

/// <summary>
/// Names a single profile key by the same Id that HostingProfileSshKeyItem exposes.
/// </summary>
public class HostingSshAttachKeyRequest
{
    public string SshKeyId { get; set; } = string.Empty;
}
