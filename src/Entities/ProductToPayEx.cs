namespace CarroDeLaCompra.Entities
{
    public class ProductToPayEx : ProductToPay
    {
        /// <summary>
        /// Gets or sets Category
        /// </summary>
        public Category Category { get; set; }

        /// <summary>
        /// Gets or sets Recipe
        /// </summary>
        public Recipe Recipe { get; set; }

        /// <summary>
        /// Gets or sets ProductMarket
        /// </summary>
        public ProductMarketEx ProductMarket { get; set; }

        /// <summary>
        /// Copies only the stored fields; Category, Recipe and ProductMarket stay null until the
        /// caller fills them.
        /// </summary>
        public ProductToPayEx(ProductToPay productToPay)
        {
            Id = productToPay.Id;
            Note = productToPay.Note;
            ProductId = productToPay.ProductId;
            Quantity = productToPay.Quantity;
            RecipeId = productToPay.RecipeId;
            MarketId = productToPay.MarketId;
        }
    }
}
