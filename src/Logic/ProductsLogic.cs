/*
 * Keeps products consistent across their linked repositories. Creating a product links it to every
 * existing market, and deleting one first clears its to-pay, to-buy, recipe, statistic and market
 * rows. Search and the fill methods return plain products or ProductEx objects joined with
 * category and, when a market is given, that market's price, sorted by category order and then
 * product order. The Order method sets the Order values those sorts rely on. The injected
 * repositories are the only state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Repositories;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters;

namespace CarroDeLaCompra.Logic
{
    /// <summary>
    /// Provee una implementación de la interfase IProductsLogic.
    /// </summary>
    public class ProductsLogic : LogicBase<Product>, IProductsLogic
    {
        /// <summary>
        /// Repositories set once in the constructor; Delete uses six of them to remove rows that
        /// point at a product before removing the product itself.
        /// </summary>
        IProductsRepository repository;
        ICategoriesRepository categoriesRepository;
        IProductsStatisticRepository statisticRepository;
        IProductsToBuyRepository toBuyRepository;
        IProductsToPayRepository toPayRepository;
        IRecipeDetailsRepository recipeDetailsRepository;
        IMarketsRepository marketsRepository;
        IProductsMarketRepository productsMarketRepository;

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        /// <param name="repository">Repositorio de productos.</param>
        /// <param name="categoriesRepository">Repositorio de categorías.</param>
        public ProductsLogic(IProductsRepository repository,
            ICategoriesRepository categoriesRepository,
            IProductsStatisticRepository statisticRepository,
            IProductsToBuyRepository toBuyRepository,
            IProductsToPayRepository toPayRepository,
            IRecipeDetailsRepository recipeDetailsRepository,
            IMarketsRepository marketsRepository,
            IProductsMarketRepository productsMarketRepository)
            : base(repository)
        {
            this.repository = repository;
            this.categoriesRepository = categoriesRepository;
            this.statisticRepository = statisticRepository;
            this.toBuyRepository = toBuyRepository;
            this.toPayRepository = toPayRepository;
            this.recipeDetailsRepository = recipeDetailsRepository;
            this.marketsRepository = marketsRepository;
            this.productsMarketRepository = productsMarketRepository;
        }
        /// <summary>
        /// A null categoryId falls back to LiberateCategoryId. The new product takes the product
        /// count from before the insert as its Order, so with 12 stored products it gets Order 12.
        /// </summary>
        public string Create(string productName, QuantityUnit quantityUnit, string categoryId)
        {
            String productId = repository.Create(
                new Product()
                {
                    Name = productName,
                    CategoryId = categoryId == null? LiberateCategoryId:categoryId,
                    QuantityUnit = quantityUnit,
                    Order = repository.Count,
                    OnAllMarkets = true,
                    IsMigrated = true
                });

            // One market link per existing market, all in one transaction, to match OnAllMarkets =
            // true. With no markets stored, the product is created with no links.
            productsMarketRepository.StartTransaction();
            foreach (Market market in marketsRepository.GetAll())
                productsMarketRepository.Create(new ProductMarket
                {
                    MarketId = market.Id,
                    ProductId = productId
                });
            productsMarketRepository.CommitTransaction();
            return productId;
        }

        /// <summary>
        /// Changes only name and unit; category and Order keep their stored values.
        /// </summary>
        public void Update(string productId, string productName, QuantityUnit quantityUnit)
        {
            Product product = repository.Get(productId);
            product.Name = productName;
            product.QuantityUnit = quantityUnit;
            repository.Update(product);
        }

        /// <summary>
        /// Sets the category id as given, with no null fallback, unlike Create.
        /// </summary>
        public void UpdateCategory(string productId, string categoryId)
        {
            Product product = repository.Get(productId);
            product.CategoryId = categoryId;
            repository.Update(product);
        }

        public IEnumerable<Product> FindByCategory(string categoryId)
        {
            return repository.FindByCategoryId(categoryId).OrderBy(c => c.Order);
        }

        /// <summary>
        /// Gives the listed products 1-based positions in list order, all in one transaction. For
        /// ids [c, a, b], c gets 1, a gets 2 and b gets 3. Products not in the list keep their old
        /// Order.
        /// </summary>
        public void Order(IEnumerable<string> productIds)
        {
            int order = 1;
            repository.StartTransaction();
            Product product;
            foreach (String productId in productIds)
            {
                product = repository.Get(productId);
                product.Order = order++;
                repository.Update(product);
            }
            repository.CommitTransaction();
        }

        /// <summary>
        /// Null or empty criteria returns the first 40 products. Otherwise it takes up to 40 name
        /// matches, then appends products of categories whose name matches, skipping any already in
        /// the list (Contains uses Product equality). The last Take caps the result again, so 35
        /// name matches plus 10 category products yield 40. Cancellation is checked once per
        /// category, not once per product.
        /// </summary>
        public IEnumerable<Product> Search(string criteria, ICancelationPresenter presenter)
        {
            List<Product> products = new List<Product>(
                String.IsNullOrEmpty(criteria) ?
                    repository.GetAll().Take(40) : repository.FindByName(criteria).Take(40));
            if (!String.IsNullOrEmpty(criteria))
            {
                foreach (Category category in categoriesRepository.FindByName(criteria))
                {
                    if (presenter.CancellationPending)
                        break;
                    foreach (Product product in repository.FindByCategoryId(category.Id))
                    {
                        if (!products.Contains(product))
                            products.Add(product);
                    }
                }
            }
            return products.Take(40);
        }

        /// <summary>
        /// Products whose category lookup returns null are left out. With a null marketId every
        /// product is kept with Price 0. Otherwise only products linked to that market are kept,
        /// priced from the link. getQuantity is optional and is called once per kept product. On
        /// cancellation the items gathered so far are still sorted and returned.
        /// </summary>
        public IEnumerable<ProductEx> FillProducts(IEnumerable<Product> products, String marketId,
            ICancelationPresenter presenter, Func<String, QuantityBase> getQuantity)
        {
            List<ProductEx> productsEx = new List<ProductEx>();
            Category category;
            foreach (Product product in products)
            {
                if (presenter.CancellationPending)
                    break;
                category = categoriesRepository.Get(product.CategoryId);
                if (category != null)
                {
                    if (marketId == null ||
                        productsMarketRepository.Exist(product.Id, marketId))
                    {
                        productsEx.Add(new ProductEx(product)
                        {
                            QuantityBase = getQuantity != null ? getQuantity(product.Id) : null,
                            Category = category,
                            Price = marketId != null ?
                                    productsMarketRepository.Get(product.Id, marketId).Price : 0
                        });
                    }
                }
            }
            return productsEx.OrderBy(x => x.Category.Order).ThenBy(x => x.Order);
        }

        /// <summary>
        /// Read through to the categories repository on each access; Create uses it as the default
        /// category.
        /// </summary>
        public String LiberateCategoryId
        {
            get { return categoriesRepository.LiberateCategoryId; }
        }

        /// <summary>
        /// Attaches the product to the statistic, because the statistics control reads Product to
        /// print the unit next to each quantity.
        /// </summary>
        public TotalStatistic GetTotalStatistic(String productId)
        {
            var statistic = statisticRepository.GetTotalStatistic(productId);
            statistic.Product = repository.Get(productId);
            return statistic;
        }

        /// <summary>
        /// Removes dependents in this order: to-pay, to-buy, recipe details, statistics and market
        /// links, then the product itself. Each result is copied into a List before any Delete
        /// call, so deletions never run while the repository's sequence is being enumerated. Each
        /// repository commits its own transaction.
        /// </summary>
        public override void Delete(string productId)
        {
            //Delete Products To Pay
            toPayRepository.StartTransaction();
            List<ProductToPay> toPayList = new List<ProductToPay>(toPayRepository.FindAllByProduct(productId));
            for (int index = 0; index < toPayList.Count; index++)
                toPayRepository.Delete(toPayList[index]);
            toPayRepository.CommitTransaction();

            //Delte Products To Buy
            toBuyRepository.StartTransaction();
            List<ProductToBuy> toBuyList = new List<ProductToBuy>(toBuyRepository.FindAllByProduct(productId));
            for (int index = 0; index < toBuyList.Count; index++)
                toBuyRepository.Delete(toBuyList[index]);
            toBuyRepository.CommitTransaction();

            //Delete Receipts
            List<RecipeDetail> detailsList = new List<RecipeDetail>(
                recipeDetailsRepository.FindByProduct(productId));
            recipeDetailsRepository.StartTransaction();
            for (int index = 0; index < detailsList.Count; index++)
                recipeDetailsRepository.Delete(detailsList[index]);
            recipeDetailsRepository.CommitTransaction();

            //Delete Statistics
            List<ProductStatistic> statisticList = new List<ProductStatistic>(
                statisticRepository.FindByProduct(productId));
            statisticRepository.StartTransaction();
            for (int index = 0; index < statisticList.Count; index++)
                statisticRepository.Delete(statisticList[index]);
            statisticRepository.CommitTransaction();

            //Delete market
            List<ProductMarket> productMarketList = new List<ProductMarket>(
                productsMarketRepository.FindByProduct(productId));
            productsMarketRepository.StartTransaction();
            for (int index = 0; index < productMarketList.Count; index++)
                productsMarketRepository.Delete(productMarketList[index]);
            productsMarketRepository.CommitTransaction();

            //Delete Product
            repository.Delete(productId);
        }

        /// <summary>
        /// Builds one ProductEx per market link, with the category but no price, and sorts them the
        /// same way FillProducts does.
        /// </summary>
        public IEnumerable<ProductEx> FindByMarket(String marketId)
        {
            List<ProductEx> result = new List<ProductEx>();
            Product product;
            foreach (ProductMarket productMarket in productsMarketRepository.FinByMarket(marketId))
            {
                product = repository.Get(productMarket.ProductId);
                // Never null: the categories repository gives "no category" for an unknown id.
                result.Add(new ProductEx(product) { Category = categoriesRepository.Get(product.CategoryId) });
            }
            return result.OrderBy(x => x.Category.Order).ThenBy(x => x.Order);
        }
    }
}
