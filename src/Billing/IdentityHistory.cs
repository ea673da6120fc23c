/*
 * Records a request to change an identity value from PrevIdentity to NewIdentity. It keeps the
 * request time, an optional change time and an optional document file.
 */
namespace velrora.pro.api.Billing;

public class IdentityHistory
{
    public virtual string ID { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public string? UserIdentityID { get; set; }
    public string PrevIdentity { get; set; } = string.Empty;
    public string NewIdentity { get; set; } = string.Empty;
    public DateTime RequestDate { get; set; }
    public DateTime? ChangeDate { get; set; }
    public string? DocumentFile { get; set; }
}
