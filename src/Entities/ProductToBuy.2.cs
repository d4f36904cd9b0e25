/*
 * Declares a product line with market and recipe ids serialized as XML attributes, plus an
 * extended form that also carries the related Category, Recipe and ProductMarketEx objects.
 */
namespace CarroDeLaCompra.Entities
{
	using System.Xml.Serialization;
	
	public class ProductToBuy: QuantityBase
	{
		[ XmlAttribute ]
		public string MarketId { get; set; }
		
		[ XmlAttribute ]
		public string RecipeId { get; set; }
	}
	
	public class ProductToBuyEx: ProductToBuy
	{
		public Category Category { get; set; }
		public Recipe Recipe { get; set; }
		public ProductMarketEx ProductMarket { get; set; }
		
		/// <summary>
		/// Copies the six base values; the related objects are left unset.
		/// </summary>
		public ProductToBuyEx(ProductToBuy productToBuy)
		{
			this.Id = productToBuy.Id;
			this.Note = productToBuy.Note;
			this.ProductId = productToBuy.ProductId;
			this.Quantity = productToBuy.Quantity;
			this.RecipeId = productToBuy.RecipeId;
			this.MarketId = productToBuy.MarketId;
		}
	}
}
