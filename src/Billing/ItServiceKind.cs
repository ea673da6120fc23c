/*
 * Declares two service kinds: OneTime is zero and so the default, RecurringMonthly one.
 */
namespace velrora.pro.api.Billing;

public enum ItServiceKind { OneTime, RecurringMonthly }
