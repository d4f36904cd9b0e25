/*
 * Lists units for product quantities, with explicit numeric values from zero to five.
 */
namespace CarroDeLaCompra.Entities
{
    public enum QuantityUnit
    {
        Unit = 0,
        Kg = 1,
        gr = 2,
        lb = 3,
        Oz = 4,
        Litre = 5
    }
}
