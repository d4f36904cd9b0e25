/*
 * Manages the shopping list: entries that tie a product to a market, a quantity, a note and an
 * optional recipe. Bulk adds and deletes run one repository call per id between StartTransaction
 * and CommitTransaction. Creating or updating an entry also writes the given price to the
 * product–market record, but only when it differs, since the price lives there and not on the
 * entry. All builds the display list by joining each entry with its product–market pair, market,
 * product, category and recipe. It drops entries with no category and sorts the rest by category,
 * product and market order.
 */
using System;
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Repositories;
using System.Linq;

namespace CarroDeLaCompra.Logic
{
    public class ProductsToBuyLogic : LogicBase<ProductToBuy>, IProductsToBuyLogic
    {
        /// <summary>
        /// Hides the base class property of the same name; the constructor sets both to the same
        /// object, so list-specific queries such as FindByMarket are reachable through this typed
        /// field.
        /// </summary>
        private IProductsToBuyRepository repository;
        private IProductsRepository productsRepository;
        private ICategoriesRepository categoriesRepository;
        private IRecipesRepository recipeRepository;        
        private IMarketsRepository marketRepository;
        private IProductsMarketRepository productsMarketRepository;

        public ProductsToBuyLogic(IProductsToBuyRepository repository, IProductsRepository productsRepository,
            ICategoriesRepository categoriesRepository, IRecipesRepository recipeRepository, IMarketsRepository marketRepository, IProductsMarketRepository productsMarketRepository)
            : base(repository)
        {
            this.repository = repository;
            this.productsRepository = productsRepository;
            this.categoriesRepository = categoriesRepository;
            this.recipeRepository = recipeRepository;            
            this.marketRepository = marketRepository;
            this.productsMarketRepository = productsMarketRepository;
        }

        public ProductToBuy ProductInList(string productId, string marketId)
        {
            return repository.FindByProductAndMarket(productId, marketId);
        }

        public void AddProduct(IEnumerable<string> productIdsToAdd, string marketId)
        {
            this.repository.StartTransaction();
            foreach (string productId in productIdsToAdd)
            {
                // One Create per id, each entry starting at quantity 1 with no recipe or note.
                repository.Create(new ProductToBuy { ProductId = productId, Quantity = 1, MarketId = marketId});
            }
            this.repository.CommitTransaction();
        }

        public void Create(string productToId, string marketId, 
            string recipeId, double quantity, double price, string note)
        {

            repository .Create(new ProductToBuy {ProductId = productToId, RecipeId = recipeId, MarketId = marketId, Quantity = quantity, Note = note });
            // A product–market record must exist for this pair, because its Price is read without
            // a null check.
            ProductMarket productMarket = productsMarketRepository.Get(productToId, marketId);
            if (productMarket.Price != price)
            {
                productMarket.Price = price;
                productsMarketRepository.Update(productMarket);
            }                                    
        }

        public ProductToBuyEx GetExtended(string productToBuyId)
        {
            var productToBuy = new ProductToBuyEx(repository.Get(productToBuyId));
            // ProductMarket returns null when no record exists for the pair, so the returned
            // object can carry a null ProductMarket.
            productToBuy.ProductMarket = ProductMarket(productToBuy.ProductId, productToBuy.MarketId);
            return productToBuy;            
        }
        
        public void Update(string productToId, double quantity, double price, string note)
        {
            var product = repository.Get(productToId);
            product.Quantity = quantity;
            product.Note = note;
            // Quantity and note are saved before the price is compared, so they are stored even
            // when the price is unchanged.
            repository.Update(product);
            ProductMarket productMarket = productsMarketRepository.Get(product.ProductId, product.MarketId);
            if (productMarket.Price != price)
            {
                productMarket.Price = price;
                productsMarketRepository.Update(productMarket);
            }            
        }

        public void DeleteAllFromRecipe(string recipeId, string marketId)
        {

            this.repository.StartTransaction();
            // The matches are copied into a new list first, so deleting inside the loop does not
            // change the sequence being iterated.
            foreach (ProductToBuy productToBuy in new List<ProductToBuy>(repository.FindByRecipeAndMarket(recipeId, marketId)))
            {
                repository.Delete(productToBuy);

            }
            this.repository.CommitTransaction();
        }

        public IEnumerable<ProductToBuyEx> All(string marketId)
        {
            var itemsEx = new List<ProductToBuyEx>();

            // A null marketId lists the entries of every market instead of one.
            foreach (ProductToBuy product in marketId != null ? repository.FindByMarket(marketId) : repository.GetAll())
            {
                if (product.MarketId == null) 
                {
                    // Entries without a market are shown under the default market; only the
                    // in-memory object changes, because no Update is called here.
                    product.MarketId = marketRepository.DefaultMarket.Id; 
                }

                ProductMarketEx productMarket = ProductMarket(product.ProductId, product.MarketId);
                // The category is looked up only when both the product–market record and its
                // product exist; otherwise it stays null and the entry is skipped below.
                var category = productMarket != null && productMarket.Product != null ? categoriesRepository.Get(productMarket.Product.CategoryId) : null;

                if (category != null)
                {
                    itemsEx.Add(new ProductToBuyEx(product) { 
                        ProductMarket = productMarket,
                        Category = category,
                        Recipe = String.IsNullOrEmpty(product.RecipeId) ? null : recipeRepository.Get(product.RecipeId)
                    });
                }
            }

            // The result is a deferred LINQ query over the finished list; for example, two entries
            // in the same category and product are ordered by their markets' Order values.
            return (from p in itemsEx
                   orderby p.Category.Order,
                            p.ProductMarket.Product.Order,
                            p.ProductMarket.Market.Order
                   select p);
        }

        public void Delete(IEnumerable<string> productsToBuyId)
        {           
            this.repository.StartTransaction();
            foreach (string productId in productsToBuyId)
            {
                repository.Delete(productId);
            }
            this.repository.CommitTransaction();
        }

        /// <summary>
        /// Returns null when no product–market record exists; otherwise it wraps the record with
        /// its market and product loaded by id.
        /// </summary>
        public ProductMarketEx ProductMarket(string productId, string marketId)
        {
            var productMarket = productsMarketRepository.Get(productId, marketId);
            if (productMarket == null)
            {
                return null;
            }
            return new ProductMarketEx(productMarket) { Market = marketRepository.Get(marketId), Product = productsRepository.Get(productId) };
        }

        public int UsedMarketsCount
        {            
            get { 
                return repository.GetNumMarkets(); 
            }
        }

        /// <summary>
        /// Only the market reference changes; quantity, note and recipe stay as they were.
        /// </summary>
        public void ChangeMarket(string productToBuyId, string marketId)
        {
            var productToBuy = repository.Get(productToBuyId);
            productToBuy.MarketId = marketId;            
            repository.Update(productToBuy);
        }
    }
}
