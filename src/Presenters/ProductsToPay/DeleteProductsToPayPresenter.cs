/*
 * Lists the products to pay in ApplicationRoot.ActualMarket so several can be deleted at once.
 * DeleteFromProductsToPay removes the given ids through the logic layer and then navigates back.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.ProductsToPay;
using CarroDeLaCompra.Views.Products;

namespace CarroDeLaCompra.Presenters.ProductsToPay
{
    public class DeleteProductsToPayPresenter : PresenterBase
    {
        private IDeleteProductsToPayView view;
        private IProductsToPayLogic logic;

        public DeleteProductsToPayPresenter(IDeleteProductsToPayView view, IProductsToPayLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        public void ProductsToPay()
        {
            view.SetProducsToPay(logic.All(ApplicationRoot.ActualMarket.Id));
        }

        public void DeleteFromProductsToPay(IEnumerable<string> productsToPayIds)
        {
            // Deletion runs before GoBack, so the removal is already done when the previous screen
            // is shown again.
            logic.Delete(productsToPayIds);
            BackView();
        }
        
        public void BackView()
        {
            Navigator.Current.GoBack();
        }
    }
}
