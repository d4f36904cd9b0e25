/*
 * Maintains markets and the product–market links that record where a product can be bought,
 * keeping each product's OnAllMarkets flag and its buy and pay lines in step with those links.
 * Public methods change links through two private helpers: AddProductMarket creates a link and
 * recomputes the flag, and DeleteProductMarket removes a link along with the product's buy and pay
 * lines in that market. Multi-step writes open transactions on the repositories they touch before
 * looping and commit them after.
 */
namespace CarroDeLaCompra.Logic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CarroDeLaCompra.Entities;
	using CarroDeLaCompra.Repositories;
	
	public class MarketsLogic: LogicBase<Market>, IMarketsLogic
	{
		private IMarketsRepository repository;
		private IProductsMarketRepository productsMarketRepository;
		private IProductsRepository productsRepository;
		private IProductsToBuyRepository productsToBuyRepository;
		private IProductsToPayRepository productsToPayRepository;
		
		#region constructor
		public MarketsLogic(
			IMarketsRepository repository,
			IProductsMarketRepository productsMarketRepository,
			IProductsRepository productsRepository,
			IProductsToBuyRepository productsToBuyRepository,
			IProductsToPayRepository productsToPayRepository) : base( repository )
		{
			this.repository = repository;
			this.productsMarketRepository = productsMarketRepository;
			this.productsRepository = productsRepository;
			this.productsToBuyRepository = productsToBuyRepository;
			this.productsToPayRepository = productsToPayRepository;
		}
		#endregion
		
		#region IMarketsLogic Members
		public IEnumerable<Market> All()
		{
			return repository.GetAll().OrderBy(x => x.Order);
		}
		
		/// <summary>
		/// Creates the market, links every OnAllMarkets product to it so their flag stays true,
		/// then links productId if given, and returns the new market's id. Existing orders 0, 1 and
		/// 4 give the new market 5; with no markets it gets 0.
		/// </summary>
		public string Create( string marketName, string productId )
		{
			// The new market takes one more than the highest Order, so it lands last even where a
			// deleted market left a gap.
			string result = repository.Create(
				new Market() {
					Name = marketName,
					Order = repository.GetAll().Select(x => x.Order + 1).DefaultIfEmpty(0).Max()
				});
			
			// si la creación es en el añadir productos a líneas de la compra
			productsMarketRepository.StartTransaction();
			
			foreach( var product in productsRepository.GetAllForAllMarkets() )
			{
				productsMarketRepository.Create(
					new ProductMarket() {
						MarketId = result,
						ProductId = product.Id
					} );
			}
			
			// productId may be null; if the loop above didn't already link it, AddProductMarket
			// links it and recomputes its flag over all markets, the new one included.
			if( productId != null && !productsMarketRepository.Exist(productId, result) )
			{
				AddProductMarket(result, productId);
			}
			
			productsMarketRepository.CommitTransaction();
			
			return result;
		}
		
		/// <summary>
		/// productsToLiberate must not be null, since LiberateProducts counts it.
		/// </summary>
		public void Update( string marketId, string marketName, IEnumerable<string> productsToLiberate )
		{
			var market = repository.Get(marketId);
			market.Name = marketName;
			
			repository.Update(market);
			
			LiberateProducts(marketId, productsToLiberate);
		}
		
		/// <summary>
		/// An empty list writes nothing; otherwise each link goes through DeleteProductMarket as a
		/// single-market removal, which clears the product's OnAllMarkets flag and drops its buy
		/// and pay lines there.
		/// </summary>
		private void LiberateProducts( string marketId, IEnumerable<string> productsId )
		{
			if( productsId.Count() != 0 )
			{
				productsRepository.StartTransaction();
				productsMarketRepository.StartTransaction();
				
				foreach( var productId in productsId )
				{
					DeleteProductMarket(productId, marketId);
				}
				
				productsMarketRepository.CommitTransaction();
				productsRepository.CommitTransaction();
			}
		}
		
		/// <summary>
		/// Numbers markets from 0 in the order given: ids [c, a, b] get Order 0, 1, 2, so All lists
		/// c, a, b; markets left out keep their old Order.
		/// </summary>
		public void Order( IEnumerable<string> marketIds )
		{
			repository.StartTransaction();
			
			int order = 0;
			
			foreach( var marketId in marketIds )
			{
				var market = repository.Get(marketId);
				
				market.Order = order;
				
				order++;
				
				repository.Update(market);
			}
			
			repository.CommitTransaction();
		}
		
		/// <summary>
		/// One entry per market: the existing link with its Product, Market and getQuantity result
		/// (null without a callback), or, where there's no link, a new empty ProductMarket with
		/// only Market set.
		/// </summary>
		public IEnumerable<ProductMarketEx> ProductMarketsFromProduct( string productId, Func<string, string, QuantityBase> getQuantity )
		{
			var result = new List<ProductMarketEx>();
			
			ProductMarket productMarket;
			
			foreach( var market in repository.GetAll() )
			{
				productMarket = productsMarketRepository.Get(productId, market.Id);
				
				if( productMarket != null )
				{
					result.Add(new ProductMarketEx(productMarket)
					   	{
					   		Product = productsRepository.Get(productId),
						    Market = market,
						    QuantityBase = getQuantity != null ? getQuantity(productId, market.Id) : null
					    });
				}
				else
				{
					result.Add(new ProductMarketEx(new ProductMarket() )
					    {
					   		Market = market
					    });
				}
			}
			
			return result;
		}

		/// <summary>
		/// Only markets with at least one product to buy are listed, with that number in Count.
		/// </summary>
		public IEnumerable<MarketEx> MarketsToBuy()
		{
			var result = new List<MarketEx>();
			
			int count;
			
			foreach( var market in repository.GetAll() )
			{
				count = productsToBuyRepository.FindByMarket(market.Id).Count();
				
				if( count != 0 )
				{
					result.Add(new MarketEx(market) { Count = count });
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// As MarketsToBuy, counting pay lines instead.
		/// </summary>
		public IEnumerable<MarketEx> MarketsToPay()
		{
			var result = new List<MarketEx>();
			
			int count;
			
			foreach( var market in repository.GetAll() )
			{
				count = productsToPayRepository.FindByMarket(market.Id).Count();
				
				if( count != 0 )
				{
					result.Add(new MarketEx(market) { Count = count });
				}
			}
			
			return result;
		}
		
		public bool ExistProductsMarket( string productId, string marketId )
		{
			return productsMarketRepository.Exist( productId,  marketId );
		}
		
		/// <summary>
		/// Links only products the market lacks; AddProductMarket turns a product's OnAllMarkets on
		/// once this was its last missing market.
		/// </summary>
		public void AddProducts( IEnumerable<string> productsToAdd, string marketId )
		{
			productsMarketRepository.StartTransaction();
			productsRepository.StartTransaction();
			
			foreach( var productId in productsToAdd )
			{
				if( !productsMarketRepository.Exist(productId, marketId) )
				{
					AddProductMarket( marketId, productId );
				}
			}
			
			productsRepository.CommitTransaction();
			productsMarketRepository.CommitTransaction();
		}
		
		/// <summary>
		/// Makes marketIds the exact set of markets linked to the product: unlisted markets are
		/// collected first, listed ones are linked, then the unlisted links are removed.
		/// </summary>
		public void UpdateProductsMarket( string productId, IEnumerable<string> marketIds )
		{
			var marketsToDelete = new List<string>();
			
			foreach( var market in repository.GetAll() )
			{
				if( !marketIds.Contains(market.Id) )
				{
					marketsToDelete.Add(market.Id);
				}
			}
			
			productsMarketRepository.StartTransaction();
			
			// With one market, the default market's price is copied before DeleteProductsMarket
			// may remove that link: with markets A (default, price 2.5), B and C and marketIds
			// [B], B gets 2.5 if it is new or priced 0, then the links to A and C go.
			if( marketIds.Count() == 1 )
			{
				TryTransferPriceToMarket(productId, marketIds.First());
			}
			else
			{
				// These links don't recompute OnAllMarkets; in this method only
				// DeleteProductsMarket below changes the flag.
				foreach( var marketId in marketIds )
				{
					if( ! productsMarketRepository.Exist(productId, marketId) )
					{
						productsMarketRepository.Create(new ProductMarket() {
							MarketId = marketId ,
							ProductId = productId
						});
					}
				}
			}
			
			DeleteProductsMarket(productId, marketsToDelete);
			
			productsMarketRepository.CommitTransaction();
		}
		
		/// <summary>
		/// Only markets the product is linked to are passed to DeleteProductMarket, which needs an
		/// existing link.
		/// </summary>
		private void DeleteProductsMarket( string productId, List<string> marketsToDelete )
		{
			if( marketsToDelete.Count == 0 )
			{
				// no está en ningún mercado de forma que entra a formar parte 
				// de todos los mercados
				var product = productsRepository.Get(productId);
				if( !product.OnAllMarkets )
				{
					product.OnAllMarkets = true;
					
					productsRepository.Update(product);
				}
				
				return;
			}
			
			foreach( var marketId in marketsToDelete )
			{
				if( productsMarketRepository.Exist(productId, marketId) )
				{
					DeleteProductMarket(productId, marketId);
				}
			}
		}
		
		/// <summary>
		/// The target link takes the default market's price (0 without a default link) only while
		/// its own price is 0, or is created with it: a default of 2.5 turns a target price of 0
		/// into 2.5 but leaves 3 alone.
		/// </summary>
		private void TryTransferPriceToMarket( string productId, string marketId )
		{
			var dMarket = productsMarketRepository.Get( productId, repository.DefaultMarket.Id );
			
			// Transferir el precio en la compra del mercado por defecto al nuevo de manera que se mantenga
			double price = 0;
			
			if( dMarket != null )
			{
				price = dMarket.Price;
			}
			
			var market = productsMarketRepository.Get( productId, marketId );
			
			if( market != null )
			{
				if( market.Price == 0 )
				{
					market.Price = price;
					
					productsMarketRepository.Update( market );
				}
			}
			else
			{
				productsMarketRepository.Create(new ProductMarket() {
							MarketId = marketId,
							ProductId = productId,
							Price = price
						});
			}
		}
		
		private void DeleteProductMarket( string productId, string marketId )
		{
			DeleteProductMarket( productsMarketRepository.Get(productId, marketId), false );
		}
		
		/// <summary>
		/// deleteMarket is true when the whole market goes away; then OnAllMarkets stays, as a
		/// product on every market is still on every remaining one, while losing a single market
		/// clears it.
		/// </summary>
		private void DeleteProductMarket( ProductMarket prodMark, bool deleteMarket )
		{
			var product = productsRepository.Get(prodMark.ProductId);
			
			if( !deleteMarket && product.OnAllMarkets )
			{
				product.OnAllMarkets = false;
				productsRepository.Update(product);
			}
			
			productsMarketRepository.Delete(prodMark);
			
			// Matches are copied first so deletions don't alter a sequence still being enumerated.
			var productsToBuy = new List<ProductToBuy>(productsToBuyRepository.FindByProductAndMarketAndIgnoreRecipe(prodMark.ProductId, prodMark.MarketId));
			
			for( int i = 0; i < productsToBuy.Count; i++ )
			{
				productsToBuyRepository.Delete(productsToBuy[i]);
			}
			
			var productsToPay = new List<ProductToPay>(productsToPayRepository.FindByProductAndMarketAndIgnoreRecipe(prodMark.ProductId, prodMark.MarketId));
			
			for( int i = 0; i < productsToPay.Count; i++ )
			{
				productsToPayRepository.Delete(productsToPay[i]);
			}
		}
		
		/// <summary>
		/// Sets OnAllMarkets to whether every market now has a link, stopping at the first that
		/// lacks one; with markets A and B and a link to A, adding B gives true. The product is
		/// written only if the flag changed.
		/// </summary>
		private void AddProductMarket( string marketId, string productId )
		{
			productsMarketRepository.Create(new ProductMarket() {
							MarketId = marketId ,
							ProductId = productId
						});
						
			bool onAllMarkets = true;
						
			foreach( var market in repository.GetAll() )
			{
				if( !productsMarketRepository.Exist(productId, market.Id) )
				{
					onAllMarkets = false;
					break;
				}
			}

			var product = productsRepository.Get(productId);
			if( product.OnAllMarkets != onAllMarkets )
			{
				product.OnAllMarkets = onAllMarkets;
				
				productsRepository.Update(product);
			}
		}
		
		/// <summary>
		/// Assign marks the market the buy line is assigned to, NoAssign other markets carrying the
		/// product, NoExist unlinked ones; Count holds the product's price in linked markets, else
		/// 0.
		/// </summary>
		public IEnumerable<MarketEx> MarketsFromProductToBuy( string productToBuyId )
		{
			var result = new List<MarketEx>();
			
			var productToBuy = productsToBuyRepository.Get(productToBuyId);
			
			foreach( var market in repository.GetAll() )
			{
				if( productsMarketRepository.Exist(productToBuy.ProductId, market.Id) )
				{
					var productMarket = productsMarketRepository.Get(productToBuy.ProductId, market.Id);
					
					result.Add(new MarketEx(market)
				   	{
				   		Count = productMarket != null ? productMarket.Price : 0,
					    ProductMarketState = productToBuy.MarketId == market.Id ? ProductMarketState.Assign : ProductMarketState.NoAssign
				    });
				}
				else
				{
					result.Add(new MarketEx(market)
				   	{
				   		Count = 0,
					    ProductMarketState = ProductMarketState.NoExist
				    });
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// States are checked in priority order: Buyed for any pay line, else Assign for a buy
		/// line, else NoAssign for a bare link, else NoExist; a market with both pay and buy lines
		/// reports Buyed.
		/// </summary>
		public IEnumerable<MarketEx> MarketsFromProduct( string productId )
		{
			var result = new List<MarketEx>();
			
			ProductMarket productMarket;
			
			foreach( var market in repository.GetAll() )
			{
				productMarket = productsMarketRepository.Get(productId, market.Id);
				
				result.Add(new MarketEx(market)
			   	{
			   		ProductMarketState =
						productsToPayRepository.FindByProductAndMarketAndIgnoreRecipe(productId, market.Id).Count() != 0 ?
						ProductMarketState.Buyed :
						productsToBuyRepository.FindByProductAndMarketAndIgnoreRecipe(productId, market.Id).Count() != 0 ?
						ProductMarketState.Assign :
						productMarket != null ?
						ProductMarketState.NoAssign :
						ProductMarketState.NoExist
			    });
			}
			
			return result;
		}
		
		/// <summary>
		/// Each link to a deleted market is removed as a whole-market removal, keeping OnAllMarkets
		/// flags but dropping buy and pay lines, before the market itself is deleted.
		/// </summary>
		public void Delete( IEnumerable<string> marketsId )
		{
			productsMarketRepository.StartTransaction();
			repository.StartTransaction();
			
			ProductMarket[] productsMarket;
			
			foreach( var marketId in marketsId )
			{
				productsMarket = new List<ProductMarket>(productsMarketRepository.FinByMarket(marketId)).ToArray();
				
				for( int i = 0; i < productsMarket.Count(); i++ )
				{
					DeleteProductMarket( productsMarket[i], true );
				}
				
				repository.Delete(marketId);
			}
			
			repository.CommitTransaction();
			productsMarketRepository.CommitTransaction();
		}
		
		#endregion		
	}
}
