/*
 * Runs start-up consistency work on the repositories and resets the global market choice. Check
 * turns the all-markets mode off and makes the repository's default market the active one. It then
 * deletes the category at LiberateCategoryId and migrates products that are not yet migrated. Each
 * such product gets a product-market link for every market, and its price moves onto the active
 * market's link. Transactions on both repositories start only when there is a product to migrate.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;

namespace CarroDeLaCompra.Repositories
{
	public class RepositoryIntegrity
	{
		private IProductsRepository productsRepository;
		private IMarketsRepository marketsRepository;
		private IProductsMarketRepository productsMarketRepository;
		private ICategoriesRepository categoryRepository;

		public RepositoryIntegrity(IProductsRepository productsRepository, IMarketsRepository marketsRepository, IProductsMarketRepository productsMarketRepository, ICategoriesRepository categoryRepository)
		{
			this.productsRepository = productsRepository;
			this.marketsRepository = marketsRepository;
			this.productsMarketRepository = productsMarketRepository;
			this.categoryRepository = categoryRepository;
		}

		public void Check()
		{
			ApplicationRoot.AllMarkets = false;
			// Must come before CheckProducts, which reads ActualMarket.Id to decide which link
			// keeps the price.
			ApplicationRoot.ActualMarket = this.marketsRepository.DefaultMarket;
			this.CheckCategories();
			this.CheckProducts();
		}
		private void CheckCategories()
		{
			this.categoryRepository.Delete(this.categoryRepository.LiberateCategoryId);
		}
		private void CheckProducts()
		{
            bool transaction = false;
            
			// The results are first copied into a list, so the loop walks a fixed set even though
			// each product is updated inside it.
			foreach (Product product in new List<Product>(this.productsRepository.GetNotMigrated()))
			{
                if (!transaction)
                {
                    this.productsRepository.StartTransaction();
                    this.productsMarketRepository.StartTransaction(); 
                    transaction = true;
                }

				// A link that already exists, such as one restored from a backup, is kept as it is.
				foreach (Market market in this.marketsRepository.GetAll())
				{
					if (!this.productsMarketRepository.Exist(product.Id, market.Id))
						this.productsMarketRepository.Create(new ProductMarket()
						{
							MarketId = market.Id,
							ProductId = product.Id,
							Price = market.Id == ApplicationRoot.ActualMarket.Id ? product.Price : 0
						});

				}

				// The price now lives on the links, so the product's own price is zeroed and the
				// product is flagged so later runs skip it.
				product.Price = 0;
				product.IsMigrated = true;
				product.OnAllMarkets = true;
				this.productsRepository.Update(product);
			}
            if (transaction)
            {
                // The commits run in the reverse order of the starts; with no product to migrate,
                // neither runs.
                this.productsMarketRepository.CommitTransaction();
                this.productsRepository.CommitTransaction(); 
            }
		}

	}
}
