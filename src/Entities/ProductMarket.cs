namespace CarroDeLaCompra.Entities
{
    using System.Xml.Serialization;

    /// <summary>
    /// Link between a product and a market that stocks it, with the product's price there.
    /// </summary>
    public class ProductMarket : IEntity
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string ProductId { get; set; }

        [XmlAttribute]
        public string MarketId { get; set; }

        [XmlAttribute]
        public double Price { get; set; }
    }

    /// <summary>
    /// Product-market link with its product, market and list or cart quantity for display.
    /// </summary>
    public class ProductMarketEx : ProductMarket
    {
        public Product Product { get; set; }
        public Market Market { get; set; }
        public QuantityBase QuantityBase { get; set; }

        /// <summary>
        /// Copies the stored fields only.
        /// </summary>
        public ProductMarketEx(ProductMarket productMarket)
        {
            Id = productMarket.Id;
            ProductId = productMarket.ProductId;
            MarketId = productMarket.MarketId;
            Price = productMarket.Price;
        }
    }
}
