/*
 * States of an order, valued 0 to 4; NEW is the default.
 */
namespace velrora.pro.api.Billing;

public enum OrderState { NEW, INPROGRESS, ACTIVE, STOPPED, DELETED }
