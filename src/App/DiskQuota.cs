/*
 * Holds a disk usage figure alongside its quota, both as integers.
 */
namespace velrora.pro.api.App;

public class DiskQuota
{
    public int Usage { get; set; }
    public int Quota { get; set; }
}
