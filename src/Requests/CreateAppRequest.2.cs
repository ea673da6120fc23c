namespace velrora.pro.api.Requests
{
    public class CreateAppRequest
    {
        public string DomainName { get; set; }
    }
}
