/*
 * Plain data record of one container's resource counters at a given date: CPU, memory, network
 * bytes and packets, and read/write figures, all as 64-bit integers.
 */
namespace velrora.pro.api.App;

public class Accounting
{
    public Guid Id { get; set; }
    public string ContainerId { get; set; } = string.Empty;
    public DateTime Date { get; set; }
    public long Cpu { get; set; }
    public long Memory { get; set; }
    public long NetRxBytes { get; set; }
    public long NetTxBytes { get; set; }
    public long NetRxPackets { get; set; }
    public long NetTxPackets { get; set; }
    public long IORead { get; set; }
    public long IOWrite { get; set; }
    public long BytesRead { get; set; }
    public long BytesWrite { get; set; }
}
