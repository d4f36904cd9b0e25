/*
 * Stores markets in memory and supplies a default. An empty store first gets one market with Order
 * 0, and the getter returns the first market whose Order is 0, or null if none has it.
 */
using System.Linq;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public class MemoryMarketsRepository : MemoryRepositoryBase<Market>, IMarketsRepository
    {
        public Market DefaultMarket
        {
            get
            {
                if (Entities.Count == 0)
                    Create(new Market { Name = Views.Resources.TextUI.TextUI.Market, Order = 0 });

                return Entities.Values.Where(c => c.Order == 0).FirstOrDefault();
            }
        }
    }
}
