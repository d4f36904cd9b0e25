/*
 * Extends the generic logic contract for shopping-list entries: creating and updating quantity,
 * price and note, adding products to a market, recipe-wide deletion, listing per market, moving an
 * entry to another market, and counting used markets.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters;

namespace CarroDeLaCompra.Logic
{
    public interface IProductsToBuyLogic : ILogic<ProductToBuy>
    {
        void Create(string productId, string marketId, string recipeId, double quantity, double price, string note);
        void Update(string productToId, double quantity, double price, string note);
        ProductToBuy ProductInList(string productId, string marketId);
        void AddProduct(IEnumerable<string> productIdsToAdd, string marketId);
        ProductToBuyEx GetExtended(string productToBuyId);
        void DeleteAllFromRecipe(string recipeId, string marketId);
        /// <summary>
        /// DeleteProductsToBuyPresenter passes null when ApplicationRoot.AllMarkets is set,
        /// otherwise the actual market's id.
        /// </summary>
        IEnumerable<ProductToBuyEx> All(string marketId);
        void Delete(IEnumerable<string> productsToBuyId);
        ProductMarketEx ProductMarket(string productId, string marketId);
        int UsedMarketsCount { get; }
        void ChangeMarket(string productToBuyId, string marketId);
    }
}
