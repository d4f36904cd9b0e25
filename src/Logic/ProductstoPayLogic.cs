/*
 * Manages cart entries (ProductToPay) per market and joins them with product, market, category,
 * recipe and price data from the other repositories. AddProduct, DeleteAllFromRecipe, Delete and
 * FinishShopping wrap their loops in StartTransaction/CommitTransaction on the cart repository,
 * while single Create and Update calls do not. Create and Update do not store the typed price on
 * the entry; they write it to the product-market link. All and GetExtended both build their
 * extended data through ProductMarket. FinishShopping turns a market's cart into statistics rows
 * and empties it.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Repositories;

#endregion

namespace CarroDeLaCompra.Logic
{
    public class ProductsToPayLogic : LogicBase<ProductToPay>, IProductsToPayLogic
    {
        /// <summary>
        /// The constructor passes this same instance to the base class; it is kept here to reach
        /// the cart-specific queries.
        /// </summary>
        private IProductsToPayRepository repository;
        private IProductsRepository productsRepository;
        private ICategoriesRepository categoriesRepository;
        private IRecipesRepository recipeRepository;
        private IProductsStatisticRepository statisticRepository;
        private IMarketsRepository marketRepository;
        private IProductsMarketRepository productsMarketRepository;

        public ProductsToPayLogic(IProductsToPayRepository repository, IProductsRepository productsRepository,
            ICategoriesRepository categoriesRepository, IRecipesRepository recipeRepository,
            IProductsStatisticRepository statisticRepository, IMarketsRepository marketRepository,
            IProductsMarketRepository productsMarketRepository)
            : base(repository)
        {
            this.repository = repository;
            this.productsRepository = productsRepository;
            this.categoriesRepository = categoriesRepository;
            this.recipeRepository = recipeRepository;
            this.statisticRepository = statisticRepository;
            this.marketRepository = marketRepository;
            this.productsMarketRepository = productsMarketRepository;
        }

        public ProductToPay ProductInCart(string productId, string marketId)
        {
            return this.repository.FindByProductAndMarket(productId, marketId);
        }

        /// <summary>
        /// Each id becomes a new entry with Quantity 1 and no recipe or note. All entries are
        /// created inside one transaction.
        /// </summary>
        public void AddProduct(IEnumerable<string> productIdsToAdd, string marketId)
        {
            this.repository.StartTransaction();
            foreach (string id in productIdsToAdd)
            {
                this.repository.Create(new ProductToPay { ProductId = id, Quantity = 1, MarketId = marketId });
            }
            this.repository.CommitTransaction();
        }

        /// <summary>
        /// The entry itself holds no price. The price is compared with the stored product-market
        /// price and written back only when it differs. For example, stored 1.20 and entered 1.35
        /// updates the link to 1.35, while entering 1.20 leaves it untouched.
        /// </summary>
        public void Create(string productId, string marketId, string recipeId,
            double quantity, double price, string note)
        {
            this.repository.Create(new ProductToPay
            {
                ProductId = productId,
                RecipeId = recipeId,
                Note = note,
                MarketId = marketId,
                Quantity = quantity
            });

            // The link for this product and market is dereferenced directly, so it must exist
            // before this call.
            ProductMarket pm = productsMarketRepository.Get(productId, marketId);
            if (pm.Price != price)
            {
                pm.Price = price;
                productsMarketRepository.Update(pm);
            }
        }

        /// <summary>
        /// Only Quantity and Note change on the entry. The price is applied to the link of the
        /// entry's own product and market, not to ids passed in.
        /// </summary>
        public void Update(string productToId, double quantity, double price, string note)
        {
            ProductToPay ppm = this.repository.Get(productToId);
            ppm.Quantity = quantity;
            ppm.Note = note;
            this.repository.Update(ppm);

            ProductMarket pm = productsMarketRepository.Get(ppm.ProductId, ppm.MarketId);
            if (pm.Price != price)
            {
                pm.Price = price;
                productsMarketRepository.Update(pm);
            }
        }

        public ProductToPayEx GetExtended(string productToPayId)
        {
            // ProductMarket may return null when the market does not stock the product, so
            // ProductMarket can be null on the result.
            ProductToPayEx ppm = new ProductToPayEx(this.repository.Get(productToPayId));
            ppm.ProductMarket = ProductMarket(ppm.ProductId, ppm.MarketId);
            return ppm;
        }

        public void DeleteAllFromRecipe(string recipeId, string marketId)
        {
            this.repository.StartTransaction();
            // The query result is copied into a list first, so deleting does not alter the
            // sequence being enumerated.
            foreach (ProductToPay prod in new List<ProductToPay>(this.repository.FindByRecipeAndMarket(recipeId, marketId)))
            {
                this.repository.Delete(prod);
            }
            this.repository.CommitTransaction();
        }

        /// <summary>
        /// An entry is returned only when its product-market link and product both resolve and a
        /// category comes back; any other entry is left out of the list.
        /// </summary>
        public IEnumerable<ProductToPayEx> All(string marketId)
        {
            List<ProductToPayEx> productsEx = new List<ProductToPayEx>();
            IEnumerable<ProductToPay> products = this.repository.FindByMarket(marketId);
            ProductMarketEx pm;
            Category cat;
            foreach (ProductToPay p in products)
            {
                pm = ProductMarket(p.ProductId, p.MarketId);
                cat = pm != null && pm.Product != null ? this.categoriesRepository.Get(pm.Product.CategoryId) : null;
                if (cat != null)
                {
                    productsEx.Add(new ProductToPayEx(p)
                    {
                        ProductMarket = pm,
                        Category = cat,
                        Recipe = string.IsNullOrEmpty(p.RecipeId) ? null : this.recipeRepository.Get(p.RecipeId)
                    });
                }
            }
            // Sorting is descending by category Order, then by product Order. Categories with
            // Order 3 come before Order 1. The key selectors cannot hit nulls, because only
            // entries with a link and a category were added.
            return productsEx.OrderByDescending(x => x.Category.Order).
                ThenByDescending(x => x.ProductMarket.Product.Order);
        }

        public ProductMarketEx ProductMarket(string productId, string marketId)
        {
            // Null when the market does not stock the product, as on the list.
            ProductMarket productMarket = this.productsMarketRepository.Get(productId, marketId);
            // Market and Product are loaded on every call, and All makes one call per cart entry.
            return productMarket == null ? null : new ProductMarketEx(productMarket)
            {
                Market = this.marketRepository.Get(marketId),
                Product = this.productsRepository.Get(productId)

            };
        }

        /// <summary>
        /// Entries are removed by id, all inside one transaction on the cart repository.
        /// </summary>
        public void Delete(IEnumerable<string> productsToPayId)
        {
            this.repository.StartTransaction();
            foreach (string id in productsToPayId)
            {
                this.repository.Delete(id);
            }
            this.repository.CommitTransaction();
        }

        public void FinishShopping(string marketId)
        {
            // Both repositories open transactions. Statistics are committed before the cart
            // deletions.
            this.repository.StartTransaction();
            this.statisticRepository.StartTransaction();

            // Old statistics are cleared before this trip's rows are added.
            this.statisticRepository.ClearOldStatistic();
            // The cart is copied to a list so that deleting entries inside the loop does not touch
            // the query being enumerated.
            List<ProductToPay> prods = new List<ProductToPay>(this.repository.FindByMarket(marketId));
            for (int i = 0; i < prods.Count; i++)
            {
                // Each entry becomes one statistic holding only the product id, the quantity and
                // the current local time. Recipe, note and market are not kept.
                ProductStatistic ps = new ProductStatistic { ProductId = prods[i].ProductId, 
                    Quantity = prods[i].Quantity,
                    DateTime = DateTime.Now };
                this.statisticRepository.Create(ps);
                this.repository.Delete(prods[i]);
            }
            this.statisticRepository.CommitTransaction();
            this.repository.CommitTransaction();
        }

        /// <summary>
        /// Every read asks the repository again; nothing is cached.
        /// </summary>
        public int NumUsedMarkets { get { return this.repository.GetNumMarkets(); } }
    }
}
