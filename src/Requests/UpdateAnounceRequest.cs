/*
 * Extends the announcement creation request with an optional published flag for updates.
 */
namespace velrora.pro.api.Requests
{
    public class UpdateAnounceRequest : CreateAnounceRequest
    {
        public bool? IsPublished { get; set; }
    }
}
