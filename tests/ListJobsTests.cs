/*
 * Drives the shopping-list, cart, checkout and statistics screens end to end. Each test calls
 * Ui.Demo, sets up list or cart items directly through the logic interfaces, then opens or taps
 * through views and checks either the rows a view shows or what the logic now stores. Checks that
 * follow a tap or menu action mostly go through Ui.WaitFor, with a text naming what is awaited. A
 * question raised by a menu action is started with Ui.Start and answered with Ui.Answer, which
 * names the expected question and the button to press.
 */
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.ProductsToPay;
using CarroDeLaCompra.Views.Resources.DemoData;
using CarroDeLaCompra.Views.Resources.TextUI;
using Xunit;

namespace CarroDeLaCompra.Tests
{
    /// <summary>
    /// The shopping list, the cart, checkout and statistics, through the views and presenters that
    /// ApplicationRoot joins.
    /// </summary>
    public class ListJobsTests
    {
        /// <summary>
        /// These are properties, not fields, so each use calls Ui.Get again rather than keeping an
        /// object from an earlier test.
        /// </summary>
        private static IProductsToBuyLogic ToBuy { get { return Ui.Get<IProductsToBuyLogic>(); } }
        private static IProductsToPayLogic ToPay { get { return Ui.Get<IProductsToPayLogic>(); } }

        /// <summary>
        /// Joins the single FootControl's item count and price total with a space, matching the
        /// expected strings built as the NumProducts text, a space and a currency amount.
        /// </summary>
        private static string Foot(Form form)
        {
            return Ui.Do(() => form.Controls.OfType<FootControl>().Single().Items + " " + form.Controls.OfType<FootControl>().Single().PriceTotal);
        }

        [Fact]
        public void J4_TheListGroupsByCategoryWithShopPricesAndTotal()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            Ui.Do(() =>
            {
                ToBuy.Create(Ui.ProductId(DemoData.Product32), shop, null, 3, 4, null);
                ToBuy.Create(Ui.ProductId(DemoData.Product11), shop, null, 2, 1.5, "blue");
            });

            var list = Ui.Open<IProductsToBuyView>();
            Assert.Equal(new[] { TextUI.Add, DemoData.Category1, DemoData.Product11, DemoData.Category3, DemoData.Product32 }, Ui.Rows(list));
            Assert.Equal(string.Format(TextUI.NumProducts, 2) + " " + (3 * 4 + 2 * 1.5).ToString("c"), Foot(list));
        }

        [Fact]
        public void J5_TheShopRowChoosesTheShopOrAllShops()
        {
            Ui.Demo();
            var first = ApplicationRoot.ActualMarket;
            string second = Ui.Do(() => Ui.Get<IMarketsLogic>().Create("Corner shop", null));
            Ui.Do(() =>
            {
                ToBuy.AddProduct(new[] { Ui.ProductId(DemoData.Product11) }, first.Id);
                ToBuy.AddProduct(new[] { Ui.ProductId(DemoData.Product21) }, second);
            });
            var list = Ui.Open<IProductsToBuyView>();
            Assert.Contains(first.Name, Ui.Rows(list));

            Ui.Tap(list, first.Name);
            var shops = Ui.Shown<IMarketsToBuyView>();
            Ui.Tap(shops, "Corner shop");
            Ui.WaitFor(() => list.Visible, "the list again");
            // After Corner shop is chosen, only its rows are expected: the Add row, the shop row
            // now named Corner shop, Category2 and Product21.
            Assert.Equal(new[] { TextUI.Add, "Corner shop", DemoData.Category2, DemoData.Product21 }, Ui.Rows(list));

            Ui.Tap(list, "Corner shop");
            Ui.Tap(Ui.Shown<IMarketsToBuyView>(), TextUI.AllMarkets);
            // The wait also needs ApplicationRoot.AllMarkets to be set, so a visible list from
            // before the choice does not end it early; both shops' products must then appear.
            Ui.WaitFor(() => list.Visible && ApplicationRoot.AllMarkets, "all shops");
            Assert.Contains(DemoData.Product11, Ui.Rows(list));
            Assert.Contains(DemoData.Product21, Ui.Rows(list));
        }

        [Fact]
        public void J6_TickedSearchResultsAreAddedWithQuantityOne()
        {
            Ui.Demo();
            var search = Ui.Open<IProductsSearchView>(v => { v.IsShoppingCart = false; v.ClearSearch(); });
            Ui.Rows(search);
            Ui.Tap(search, DemoData.Product12 + " (" + 4.0.ToString("c") + "/" + TextUI.Unit + ")", -20);
            Ui.Tap(search, DemoData.Product41 + " (" + 2.5.ToString("c") + "/" + TextUI.Unit + ")", -20);
            Ui.Menu(search, TextUI.AddToTheList);

            Ui.WaitFor(() => ToBuy.All(ApplicationRoot.ActualMarket.Id).Count() == 2, "two items on the list");
            // Neither ticked product got a quantity, and both are expected to be stored with
            // quantity 1.
            Assert.All(ToBuy.All(ApplicationRoot.ActualMarket.Id), item => Assert.Equal(1, item.Quantity));
        }

        [Fact]
        public void J7_AddingOneProductStoresQuantityNoteAndShopPrice()
        {
            Ui.Demo();
            string pen = Ui.ProductId(DemoData.Product11);
            var products = Ui.Open<IProductsView>(v => { v.CategoryId = Ui.ProductsCategory(pen); v.IsShoppingCart = false; });
            Ui.Tap(products, DemoData.Product11);
            var add = Ui.Shown<IAddProductToBuyView>();
            Ui.Header(add, DemoData.Product11);
            Ui.Do(() => Ui.Field<PriceUserControl>(add).Quantity = 3);
            Ui.Do(() => Ui.Field<PriceUserControl>(add).Price = 1.25);
            Ui.Do(() => Ui.Field<NoteUserControl>(add).Text = "red ones");
            Ui.Menu(add, TextUI.AddToTheList);

            Ui.WaitFor(() => products.Visible, "back to the products");
            var item = ToBuy.All(ApplicationRoot.ActualMarket.Id).Single();
            Assert.Equal(3, item.Quantity);
            Assert.Equal("red ones", item.Note);
            // The price typed on the add screen is stored as the product's price in this shop
            // (ProductMarket.Price), alongside the quantity and note.
            Assert.Equal(1.25, item.ProductMarket.Price);
        }

        [Fact]
        public void J7_AProductTheShopDoesNotStockOpensItsShopsFirst()
        {
            Ui.Demo();
            string pen = Ui.ProductId(DemoData.Product11);
            string second = Ui.Do(() => Ui.Get<IMarketsLogic>().Create("Corner shop", null));
            Ui.Do(() => Ui.Get<IMarketsLogic>().UpdateProductsMarket(pen, new[] { second }));
            var products = Ui.Open<IProductsView>(v => { v.CategoryId = Ui.ProductsCategory(pen); v.IsShoppingCart = false; });
            Ui.Tap(products, DemoData.Product11);
            var markets = Ui.Shown<IMarketsProductView>();
            Assert.Contains("Corner shop", Ui.Rows(markets));

            // A quick tap, down and up with no paint between, on the shop that lacks it opens nothing.
            Ui.Tap(markets, ApplicationRoot.ActualMarket.Name);
            // The same shops view must still be the one shown, and nothing was added to the list.
            Assert.Same(markets, Ui.Shown<IMarketsProductView>());
            Assert.Empty(ToBuy.All(ApplicationRoot.ActualMarket.Id));
        }

        [Fact]
        public void J8_TappingAListRowEditsItsQuantityPriceAndNote()
        {
            Ui.Demo();
            Ui.Do(() => ToBuy.Create(Ui.ProductId(DemoData.Product11), ApplicationRoot.ActualMarket.Id, null, 1, 2.5, null));
            var list = Ui.Open<IProductsToBuyView>();
            Ui.Tap(list, DemoData.Product11);
            var item = Ui.Shown<IProductToBuyView>();
            Ui.WaitFor(() => Ui.Field<PriceUserControl>(item).Quantity == 1, "the item's quantity");
            Ui.Do(() => Ui.Field<PriceUserControl>(item).Quantity = 5);
            Ui.Do(() => Ui.Field<PriceUserControl>(item).Price = 3);
            Ui.Do(() => Ui.Field<NoteUserControl>(item).Text = "big");
            Ui.Menu(item, TextUI.Done);

            Ui.WaitFor(() => list.Visible, "the list again");
            var changed = ToBuy.All(ApplicationRoot.ActualMarket.Id).Single();
            // The three edited values are compared together as one array: quantity 5, price 3 and
            // the note.
            Assert.Equal(new object[] { 5.0, 3.0, "big" }, new object[] { changed.Quantity, changed.ProductMarket.Price, changed.Note });
        }

        [Fact]
        public void J9_DeletingSeveralItemsNeedsATick()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            Ui.Do(() => ToBuy.AddProduct(new[] { Ui.ProductId(DemoData.Product11), Ui.ProductId(DemoData.Product12), Ui.ProductId(DemoData.Product13) }, shop));
            var delete = Ui.Open<IDeleteProductsToBuyView>();
            Ui.Rows(delete);
            var ok = Ui.Do(() => delete.Menu.MenuItems[0]);
            Assert.False(Ui.Do(() => ok.Enabled));
            Ui.Tap(delete, DemoData.Product12, -20);
            Assert.True(Ui.Do(() => ok.Enabled));
            Ui.Do(() => ok.PerformClick());

            // One ticked row of three is removed, leaving 2, and Product12 must be the one gone.
            Ui.WaitFor(() => ToBuy.All(shop).Count() == 2, "one item less");
            Assert.DoesNotContain(DemoData.Product12, ToBuy.All(shop).Select(i => i.ProductMarket.Product.Name));
        }

        [Fact]
        public void J9_ARecipesItemsAreRemovedTogether()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            string recipe = Ui.Do(() => Ui.Get<IRecipesLogic>().Create("Cake"));
            Ui.Do(() =>
            {
                ToBuy.Create(Ui.ProductId(DemoData.Product41), shop, recipe, 1, 2.5, null);
                ToBuy.Create(Ui.ProductId(DemoData.Product42), shop, recipe, 1, 4, null);
                ToBuy.AddProduct(new[] { Ui.ProductId(DemoData.Product41) }, shop);
            });
            var item = Ui.Open<IProductToBuyView>(v => v.ProductToId = ToBuy.All(shop).First(i => i.RecipeId == recipe).Id);
            Ui.Header(item, DemoData.Product41);
            Ui.Start(() => Ui.Menu(item, TextUI.RemoveItFromTheList));
            Ui.Answer(TextUI.DeleteRecipeQuestion, TextUI.Recipe);

            Ui.WaitFor(() => ToBuy.All(shop).Count() == 1, "the recipe's items gone");
            Assert.Null(ToBuy.All(shop).Single().RecipeId);
        }

        [Fact]
        public void J10_AListItemMovesIntoTheCart()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            Ui.Do(() => ToBuy.Create(Ui.ProductId(DemoData.Product11), shop, null, 2, 2.5, "note"));
            var item = Ui.Open<IProductToBuyView>(v => v.ProductToId = ToBuy.All(shop).Single().Id);
            Ui.Header(item, DemoData.Product11);
            Ui.Menu(item, TextUI.AddToTheCart);

            Ui.WaitFor(() => ToPay.All(shop).Count() == 1, "the item in the cart");
            Assert.Empty(ToBuy.All(shop));
            Assert.Equal("note", ToPay.All(shop).Single().Note);
        }

        [Fact]
        public void J11_AListItemMovesToAnotherShop()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            string second = Ui.Do(() => Ui.Get<IMarketsLogic>().Create("Corner shop", null));
            Ui.Do(() => ToBuy.AddProduct(new[] { Ui.ProductId(DemoData.Product11) }, shop));
            string id = ToBuy.All(shop).Single().Id;
            var change = Ui.Open<IProductToBuyChangeMarketView>(v => { v.ProductToBuyId = id; v.IsShoppingCart = false; });
            Ui.Tap(change, "Corner shop");

            Ui.WaitFor(() => ToBuy.Get(id).MarketId == second, "the item in the other shop");
        }

        [Fact]
        public void J12_J13_TheCartShowsTheChosenShopsItems()
        {
            Ui.Demo();
            var first = ApplicationRoot.ActualMarket;
            string second = Ui.Do(() => Ui.Get<IMarketsLogic>().Create("Corner shop", null));
            Ui.Do(() =>
            {
                var pen = Ui.Get<Repositories.IProductsRepository>().GetByName(DemoData.Product11);
                pen.QuantityUnit = QuantityUnit.Litre;
                Ui.Get<Repositories.IProductsRepository>().Update(pen);
                ToPay.Create(pen.Id, first.Id, null, 2.5, 2, null);
                ToPay.AddProduct(new[] { Ui.ProductId(DemoData.Product21) }, second);
                // The eraser is stocked by the other shop alone, and lands in this cart as the
                // search adds a ticked product while it shows all shops: the cart leaves it out.
                Ui.Get<IMarketsLogic>().UpdateProductsMarket(Ui.ProductId(DemoData.Product13), new[] { second });
                ToPay.AddProduct(new[] { Ui.ProductId(DemoData.Product13) }, first.Id);
            });
            var cart = Ui.Open<IProductsToPayView>();
            // Rows after the first are expected to be the shop, Category1 and Product11, so
            // Product13 is absent and index 3 is the Product11 row, whose secondary text shows the
            // quantity in litres.
            Assert.Equal(new[] { first.Name, DemoData.Category1, DemoData.Product11 }, Ui.Rows(cart).Skip(1));
            Assert.Equal(string.Format(TextUI.Litres, 2.5), Ui.Do(() => ((ManilaPanelItemCustom)Ui.List(cart)[3]).SecondaryText));
            Assert.Equal(string.Format(TextUI.NumProducts, 1) + " " + 5.0.ToString("c"), Foot(cart));

            Ui.Tap(cart, first.Name);
            Ui.Tap(Ui.Shown<IMarketsToPayView>(), "Corner shop");
            // The wait also needs ApplicationRoot.ActualMarket to switch to Corner shop, not only
            // the cart being visible again.
            Ui.WaitFor(() => cart.Visible && ApplicationRoot.ActualMarket.Id == second, "the other shop's cart");
            Assert.Contains(DemoData.Product21, Ui.Rows(cart));
        }

        [Fact]
        public void J14_AddingOneProductToTheCart()
        {
            Ui.Demo();
            string pen = Ui.ProductId(DemoData.Product11);
            var products = Ui.Open<IProductsView>(v => { v.CategoryId = Ui.ProductsCategory(pen); v.IsShoppingCart = true; });
            Ui.Tap(products, DemoData.Product11);
            var add = Ui.Shown<IAddProductToPayView>();
            Ui.Header(add, DemoData.Product11);
            Ui.Do(() => Ui.Field<PriceUserControl>(add).Quantity = 4);
            Ui.Menu(add, TextUI.AddToTheCart);

            Ui.WaitFor(() => ToPay.All(ApplicationRoot.ActualMarket.Id).Count() == 1, "the product in the cart");
            Assert.Equal(4, ToPay.All(ApplicationRoot.ActualMarket.Id).Single().Quantity);
        }

        [Fact]
        public void J15_J16_ACartItemIsEditedAndMovedBackToTheList()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            Ui.Do(() => ToPay.Create(Ui.ProductId(DemoData.Product11), shop, null, 1, 2.5, null));
            var cart = Ui.Open<IProductsToPayView>();
            Ui.Tap(cart, DemoData.Product11);
            var item = Ui.Shown<IProductToPayView>();
            Ui.WaitFor(() => Ui.Field<PriceUserControl>(item).Quantity == 1, "the item's quantity");
            Ui.Do(() => Ui.Field<PriceUserControl>(item).Quantity = 6);
            Ui.Menu(item, TextUI.Done);
            Ui.WaitFor(() => ToPay.All(shop).Single().Quantity == 6, "the new quantity");

            Ui.Tap(cart, DemoData.Product11);
            Ui.Shown<IProductToPayView>();
            Ui.Menu(item, TextUI.AddToTheList);
            Ui.WaitFor(() => ToBuy.All(shop).Count() == 1, "the item back on the list");
            Assert.Empty(ToPay.All(shop));
            Assert.Equal(6, ToBuy.All(shop).Single().Quantity);
        }

        [Fact]
        public void J17_ARecipeCartItemAsksWhatToRemove()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            string recipe = Ui.Do(() => Ui.Get<IRecipesLogic>().Create("Cake"));
            Ui.Do(() =>
            {
                ToPay.Create(Ui.ProductId(DemoData.Product41), shop, recipe, 1, 2.5, null);
                ToPay.Create(Ui.ProductId(DemoData.Product42), shop, recipe, 1, 4, null);
            });
            var item = Ui.Open<IProductToPayView>(v => v.ProductToId = ToPay.All(shop).First().Id);
            Ui.Header(item, ToPay.All(shop).First().ProductMarket.Product.Name);
            Ui.Start(() => Ui.Menu(item, TextUI.RemoveItFromTheCart));
            Ui.Answer(TextUI.DeleteRecipeQuestion, TextUI.Product);
            Ui.WaitFor(() => ToPay.All(shop).Count() == 1, "only that product gone");

            var other = Ui.Open<IProductToPayView>(v => v.ProductToId = ToPay.All(shop).Single().Id);
            Ui.Header(other, ToPay.All(shop).Single().ProductMarket.Product.Name);
            Ui.Start(() => Ui.Menu(other, TextUI.RemoveItFromTheCart));
            Ui.Answer(TextUI.DeleteRecipeQuestion, TextUI.Recipe);
            Ui.WaitFor(() => !ToPay.All(shop).Any(), "the recipe gone");
        }

        [Fact]
        public void J18_J43_FinishingShoppingRecordsStatisticsShownOnItemScreens()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            string pen = Ui.ProductId(DemoData.Product11);
            Ui.Do(() => ToPay.Create(pen, shop, null, 3, 2.5, null));
            var cart = Ui.Open<IProductsToPayView>();
            Ui.Rows(cart);
            Ui.Start(() => Ui.Menu(cart, TextUI.Checkout));
            Ui.Answer(TextUI.CheckoutQuestion, TextUI.Yes);

            Ui.Shown<IProductsToBuyView>();
            Assert.Empty(ToPay.All(shop));
            Ui.Do(() => ToBuy.AddProduct(new[] { pen }, shop));
            var item = Ui.Open<IProductToBuyView>(v => v.ProductToId = ToBuy.All(shop).Single().Id);
            var statistics = Ui.Field<StatisticsUserControl>(item);
            // The expected label is "3 " plus the Units text with its {0} placeholder removed and
            // trimmed. The wait needs two such labels, one for the last week and one for the last
            // month, both holding the 3 units bought.
            string week = "3 " + TextUI.Units.Replace("{0}", string.Empty).Trim();
            Ui.WaitFor(() => statistics.Controls.OfType<Label>().Count(l => l.Text == week) == 2, "3 units last week and last month");
        }
    }
}
