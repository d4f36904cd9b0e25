/*
 * Extends the generic logic contract with market queries and edits: listing markets holding items
 * to buy or pay, markets linked to a product, creation tied to a product, renaming, reordering,
 * and linking or unlinking products.
 */
using System;
using System.Collections.Generic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Logic
{
    public interface IMarketsLogic : ILogic<Market>
    {
        IEnumerable<Market> All();

        IEnumerable<MarketEx> MarketsToBuy();
        IEnumerable<MarketEx> MarketsToPay();
        IEnumerable<MarketEx> MarketsFromProductToBuy(string productToBuyId);
        IEnumerable<MarketEx> MarketsFromProduct(string productId);
        /// <summary>
        /// The caller supplies getQuantity, which maps two string ids to a QuantityBase, so
        /// quantity lookup stays outside this contract.
        /// </summary>
        IEnumerable<ProductMarketEx> ProductMarketsFromProduct(string productId, Func<string, string, QuantityBase> getQuantity);
        
        string Create(string marketName, string productId);
        void Update(string marketId, string marketName, IEnumerable<string> productsToLiberate);
        void Order(IEnumerable<string> marketIds);
        /// <summary>
        /// ProductsPresenter calls this to decide whether a product already belongs to the actual
        /// market.
        /// </summary>
        bool ExistProductsMarket(string productId, string marketId);
        void AddProducts(IEnumerable<string> productsToAdd, string marketId);
        void UpdateProductsMarket(string productId, IEnumerable<string> marketIds);
        void Delete(IEnumerable<string> marketsId);
    }
}
