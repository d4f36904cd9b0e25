/*
 * Enumerates list item display modes, from regular, new and recipe items to edit, market, button,
 * arrow and two-text layouts.
 */
namespace CarroDeLaCompra.Views.Common
{
    public enum ManilaItemMode
    {
        listItemRegular,
        listItemNew,
        listItemRecipe,
        listItemEdit,
        listItemMarket,
        listItemButtonRight,
        listItemArrow,
        TwoTexts,
        TwoTextsNoCheck
    }
}
