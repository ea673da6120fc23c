/*
 * Three management modes; AUTO has value 0 and so is the default.
 */
namespace velrora.pro.api.Billing;

public enum ManageMode { AUTO, USER, ADMIN }
