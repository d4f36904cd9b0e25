/*
 * Extends a Product with its quantity base and category objects; the constructor copies Id, Name,
 * CategoryId, Price, Order and QuantityUnit, leaving both extras unset.
 */
namespace CarroDeLaCompra.Entities
{
    public class ProductEx : Product
    {
        public QuantityBase QuantityBase { get; set; }
        public Category Category { get; set; }

        public ProductEx(Product product)
        {
            Id = product.Id;
            Name = product.Name;
            CategoryId = product.CategoryId;
            Price = product.Price;
            Order = product.Order;
            QuantityUnit = product.QuantityUnit;
        }
    }
}
