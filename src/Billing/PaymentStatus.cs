/*
 * Seven payment statuses valued 0 to 6; NEW is the default value.
 */
namespace velrora.pro.api.Billing;

public enum PaymentStatus { NEW, INPROGRESS, SUCCESS, PROMISED, RETURNED, FRAUD, TEST }
