/*
 * Mirrors the shopping-list logic for cart entries: creation, update, adding products, extended
 * lookups, recipe-wide deletion, listing per market, counting used markets, and FinishShopping to
 * close a market's purchase.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters;

namespace CarroDeLaCompra.Logic
{
    public interface IProductsToPayLogic : ILogic<ProductToPay>
    {
        void Create(string productId, string marketId, string recipeId, double quantity, double price, string note);
        ProductToPay ProductInCart(string productId, string marketId);
        void AddProduct(IEnumerable<string> productIdsToAdd, string marketId);
        void Update(string productToId, double quantity, double price, string note);
        ProductToPayEx GetExtended(string productToPayId);
        void DeleteAllFromRecipe(string recipeId, string marketId);
        IEnumerable<ProductToPayEx> All(string marketId);
        void Delete(IEnumerable<string> productsToPayId);
        void FinishShopping(string marketId);
        /// <summary>
        /// The second parameter is a market id despite its name.
        /// </summary>
        ProductMarketEx ProductMarket(string productId, string markerId);
        int NumUsedMarkets { get; }
    }
}
