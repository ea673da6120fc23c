/*
 * Two accounting modes; PREPAID has value 0 and so is the default.
 */
namespace velrora.pro.api.Billing;

public enum AccountingMode { PREPAID, USAGE }
