/*
 * A priced line with a title, a description and a decimal Cost, which avoids binary rounding of
 * amounts.
 */
namespace velrora.pro.api.K8s
{
    public class PriceItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public decimal Cost { get; set; }
    }

}
