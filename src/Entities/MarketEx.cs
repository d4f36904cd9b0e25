/*
 * Wraps a Market with a product count and state, copying only its Id, Name and Order.
 */
namespace CarroDeLaCompra.Entities
{
  public class MarketEx : Market
  {
    public double Count { get; set; }
    public ProductMarketState ProductMarketState { get; set; }

    public MarketEx(Market market)
    {
      Id = market.Id;
      Name = market.Name;
      Order = market.Order;
    }
  }
}
