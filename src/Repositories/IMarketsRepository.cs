/*
 * Adds a default market to the generic market storage contract.
 */
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public interface IMarketsRepository : IRespository<Market>
    {
        Market DefaultMarket { get; }
    }
}
