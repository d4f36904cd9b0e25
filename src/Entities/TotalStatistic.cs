/*
 * Pairs a product, and its id, with two numeric figures for the last week and the last month.
 */
namespace CarroDeLaCompra.Entities
{
    public class TotalStatistic
    {
        public string ProductId { get; set; }
        public double LastWeek { get; set; }
        public double LastMonth { get; set; }
        public Product Product { get; set; }
    }
}
