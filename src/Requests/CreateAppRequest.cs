/*
 * Carries the optional domain name for creating an app.
 */
namespace velrora.pro.api.Requests
{
    public class CreateAppRequest
    {
        public string? DomainName { get; set; }
    }
}
