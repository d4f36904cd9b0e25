/*
 * Edits or removes one product-to-buy identified by the view's ProductToId. It loads the extended
 * item into the view, saves quantity, price and note, or deletes the item.
 */
namespace CarroDeLaCompra.Presenters.ProductsToBuy
{
    using CarroDeLaCompra.Logic;
    using CarroDeLaCompra.Entities;
    using CarroDeLaCompra.Views.ProductsToBuy;

    public class EditProductToBuyPresenter : StatisticPresenterBase<IEditProductToBuyView, ProductToBuy>
    {
        private IProductsToBuyLogic logic;

        public EditProductToBuyPresenter(IEditProductToBuyView view, IProductsToBuyLogic logic, IProductsLogic productsLogic)
            : base(view, logic, productsLogic)
        {
            this.logic = logic;
        }

        public void Update(double quantity, double price, string note)
        {
            this.logic.Update(this.view.ProductToId, quantity, price, note);
            BackView();
        }

        public void ProductToBuy()
        {
            this.view.SetProductToBuy(logic.GetExtended(this.view.ProductToId));
        }

        public void DeteleFromList()
        {
            // After a delete the presenter leaves through Navigator.Current.GoBack directly,
            // whereas Update leaves through the base BackView.
            this.logic.Delete(this.view.ProductToId);
            Navigator.Current.GoBack();
        }
    }
}
