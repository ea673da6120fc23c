/*
 * Declares ServiceTransferStatus without named members; its default is an unnamed zero.
 */
namespace velrora.pro.api.Billing;

public enum ServiceTransferStatus { }
