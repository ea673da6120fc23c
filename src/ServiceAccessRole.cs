/*
 * Pairs a service order ID with an integer role value.
 */
namespace velrora.pro.api;

public class ServiceAccessRole 
{
    public string ServiceOrderID { get; set; }
    public int RoleValue { get; set; }
}
