/*
 * Lists product states per market; InCart, Buyed, Assign and NoAssign reuse earlier members'
 * values, so they compare equal to them.
 */
namespace CarroDeLaCompra.Entities
{
    public enum ProductMarketState
    {
        InMarketList,
        InShoppingList,
        Exist,
        NoExist,
        InCart = InMarketList,
        Buyed = InMarketList,
        Assign = InShoppingList,
        NoAssign = Exist
    }
}
