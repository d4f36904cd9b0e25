/*
 * Extends the generic logic contract with product creation and editing, category lookups,
 * ordering, cancellable search and filling, statistics and market lookups.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters;
using System;

namespace CarroDeLaCompra.Logic
{
    public interface IProductsLogic : ILogic<Product>
    {
        string Create(string productName, QuantityUnit quantityUnit, string categoryId);
        void Update(string productId, string productName, QuantityUnit quantityUnit);
        IEnumerable<Product> FindByCategory(string categoryId);
        void Order(IEnumerable<string> productIds);
        IEnumerable<Product> Search(string criteria, ICancelationPresenter presenter);
        /// <summary>
        /// A null marketId is accepted by ProductsPresenter's call; getQuantity maps a product id
        /// to its quantity, and presenter lets the fill stop on cancellation.
        /// </summary>
        IEnumerable<ProductEx> FillProducts(IEnumerable<Product> products, string marketId, ICancelationPresenter presenter, Func<string, QuantityBase> getQuantity);

        /// <summary>
        /// ProductsPresenter compares the current category id against this value and disables
        /// category editing when they match.
        /// </summary>
        string LiberateCategoryId { get; }
        void UpdateCategory(string productId, string categoryId);
        TotalStatistic GetTotalStatistic(string productId);
        IEnumerable<ProductEx> FindByMarket(string marketId);
    }
}
