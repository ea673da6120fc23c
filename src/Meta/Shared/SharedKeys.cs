/*
 * Key constants shared across service kinds, from base subscription and tariff to service type;
 * SERVICE_SIDE_ID's value "ServiceSideId" has no underscore.
 */
namespace velrora.pro.api.Meta.Shared;

public static class SharedKeys
{
    public const string BASESUBSCRIPTION = "BaseSubscription";
    public const string TITLE = "Title";
    public const string LOCATION = "Location";
    public const string PERIOD = "Period";
    public const string TARIFF = "Tariff";
    public const string SERVICETYPE = "ServiceType";
    public const string SERVICE_SIDE_ID = "ServiceSideId";
}
