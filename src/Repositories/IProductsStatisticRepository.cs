/*
 * Stores per-product statistic records, with per-product listing, a total statistic and clearing
 * of old records.
 */
using CarroDeLaCompra.Entities;
using System.Collections.Generic;

namespace CarroDeLaCompra.Repositories
{
    public interface IProductsStatisticRepository : IRespository<ProductStatistic>
    {
        IEnumerable<ProductStatistic> FindByProduct(string productId);
        TotalStatistic GetTotalStatistic(string productId);
        void ClearOldStatistic();
    }
}
