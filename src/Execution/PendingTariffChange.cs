/*
 * Declares PendingTariffChange as a memberless class, so its instances carry no data.
 */
namespace velrora.pro.api.Execution;

public class PendingTariffChange { }
