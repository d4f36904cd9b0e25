namespace CarroDeLaCompra.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CarroDeLaCompra.Entities;

    /// <summary>
    /// Purchase statistics in memory, summed over the last week and the last month.
    /// </summary>
    public class MemoryProductsStatisticRepository : MemoryRepositoryBase<ProductStatistic>, IProductsStatisticRepository
    {
        private const int WeekDays = 7;
        private const int MonthDays = 30;

        public IEnumerable<ProductStatistic> FindByProduct(string productId)
        {
            return Entities.Values.Where(c => c.ProductId == productId);
        }

        /// <summary>
        /// Never null: a product without purchases gets zeros.
        /// </summary>
        public TotalStatistic GetTotalStatistic(string productId)
        {
            DateTime now = DateTime.Now;
            var statistics = FindByProduct(productId);
            return new TotalStatistic
            {
                ProductId = productId,
                LastWeek = statistics.Where(c => c.DateTime >= now.AddDays(-WeekDays)).Sum(c => c.Quantity),
                LastMonth = statistics.Where(c => c.DateTime >= now.AddDays(-MonthDays)).Sum(c => c.Quantity)
            };
        }

        /// <summary>
        /// Deletes entries older than the month window, inside the caller's transaction.
        /// </summary>
        public void ClearOldStatistic()
        {
            DateTime limit = DateTime.Now.AddDays(-MonthDays);
            foreach (var statistic in Entities.Values.Where(c => c.DateTime < limit).ToList())
                Delete(statistic);
        }
    }
}
