/*
 * End-to-end tests that drive the product, category and shop screens on demo data and then check
 * the repositories and logic behind them. Most tests open a view, act on its rows, menus and text
 * boxes, then poll until the stored data matches what the screen showed. The jobs covered are
 * listing a category's products with their list or cart marks, searching, adding, editing, moving
 * and deleting products, managing categories and their order, and creating, editing, deleting and
 * reordering shops.
 */
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Repositories;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.Recipes;
using CarroDeLaCompra.Views.Resources.DemoData;
using CarroDeLaCompra.Views.Resources.TextUI;
using Xunit;

namespace CarroDeLaCompra.Tests
{
    /// <summary>
    /// Products, categories and shops, through the views and presenters that ApplicationRoot joins.
    /// </summary>
    public class ProductJobsTests
    {
        /// <summary>
        /// Looked up again on each access.
        /// </summary>
        private static IProductsRepository Products { get { return Ui.Get<IProductsRepository>(); } }
        private static IMarketsLogic Markets { get { return Ui.Get<IMarketsLogic>(); } }

        /// <summary>
        /// Opens the products view for the category with the given name, for the cart when cart is
        /// true and for the list otherwise.
        /// </summary>
        private static Form Category(string name, bool cart = false)
        {
            string id = Ui.Get<ICategoriesRepository>().GetByName(name).Id;
            return Ui.Open<IProductsView>(v => { v.CategoryId = id; v.IsShoppingCart = cart; });
        }

        [Fact]
        public void J19_ACategorysProductsShowWhatIsOnTheListOrInTheCart()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            // Quantity 2 of the first product goes on the list, and it reappears below as the mark
            // "2 units".
            Ui.Do(() => Ui.Get<IProductsToBuyLogic>().Create(Ui.ProductId(DemoData.Product11), shop, null, 2, 2.5, null));
            // Quantity 4 of the third product goes in the cart, shown below as the cart mark with
            // 4 units.
            Ui.Do(() => Ui.Get<IProductsToPayLogic>().Create(Ui.ProductId(DemoData.Product13), shop, null, 4, 9.5, null));
            var products = Category(DemoData.Category1);
            // The rows are the New entry, the category row and its three products in order.
            Assert.Equal(new[] { TextUI.New, DemoData.Category1, DemoData.Product11, DemoData.Product12, DemoData.Product13 }, Ui.Rows(products));
            // Skip(1) drops the first ManilaPanelItemCustom so that the three secondary texts line
            // up with the three products.
            System.Func<string> marks = () => string.Join("|", Ui.Do(() => Enumerable.Range(0, Ui.List(products).Count).Select(n => Ui.List(products)[n]).OfType<Views.Common.ManilaPanelItemCustom>().Skip(1).Select(i => i.SecondaryText).ToArray()));
            // On the list only the product already listed shows its quantity; the other two offer
            // AddtoList.
            Ui.WaitFor(() => marks() == string.Join("|", string.Format(TextUI.InList, 2, "units"), TextUI.AddtoList, TextUI.AddtoList), "the list's marks");

            Ui.Open<ICategoriesView>(v => v.IsShoppingCart = true);
            Category(DemoData.Category1, true);
            // In the cart view the marks swap: only the product in the cart shows its quantity,
            // and the other two offer AddtoCart.
            Ui.WaitFor(() => marks() == string.Join("|", TextUI.AddtoCart, TextUI.AddtoCart, string.Format(TextUI.InCart, 4, "units")), "the cart's marks");
        }

        [Fact]
        public void J20_SearchFindsByProductOrCategoryName()
        {
            Ui.Demo();
            var search = Ui.Open<IProductsSearchView>(v => { v.IsShoppingCart = false; v.ClearSearch(); });
            Ui.Rows(search);
            // A word that matches the category's name brings up all three of its products.
            Ui.Type(search, "textBoxFind", "candy");
            Ui.WaitFor(() => Ui.Rows(search).Count(r => r.StartsWith(DemoData.Product41) || r.StartsWith(DemoData.Product42) || r.StartsWith(DemoData.Product43)) == 3, "the Candy category's products");
            // A word that matches one product narrows the rows to that product, so the first demo
            // product no longer appears.
            Ui.Type(search, "textBoxFind", "eraser");
            Ui.WaitFor(() => Ui.Rows(search).Count(r => r.StartsWith(DemoData.Product13)) == 1 && !Ui.Rows(search).Any(r => r.StartsWith(DemoData.Product11)), "the eraser alone");
        }

        [Fact]
        public void J20_SearchShowsAtMostFortyProducts()
        {
            Ui.Demo();
            // 45 matching products are created so that the result limit is exceeded.
            Ui.Do(() => { for (int i = 0; i < 45; i++) Ui.Get<IProductsLogic>().Create("Bulk " + i, QuantityUnit.Unit, null); });
            // Search returns 40 of the 45 matches, so results are capped at forty.
            Assert.Equal(40, Ui.Get<IProductsLogic>().Search("bulk", Ui.Get<Presenters.Products.ProductsSearchPresenter>()).Count());
        }

        [Fact]
        public void J21_ANewProductNeedsANameAndIsInEveryShop()
        {
            Ui.Demo();
            // The second shop exists before the product is created, and the product must still be
            // linked to it.
            string second = Ui.Do(() => Markets.Create("Corner shop", null));
            var search = Ui.Open<IProductsSearchView>(v => { v.IsShoppingCart = false; v.ClearSearch(); });
            Ui.Tap(search, TextUI.New);
            var add = Ui.Shown<IAddProductView>();
            var done = Ui.Do(() => add.Menu.MenuItems[0]);
            // Done starts disabled while the name is empty.
            Ui.WaitFor(() => !done.Enabled, "Done disabled without a name");
            // A name of spaces alone still leaves Done disabled.
            Ui.Type(add, "textBoxName", "   ");
            Assert.False(Ui.Do(() => done.Enabled));
            Ui.Type(add, "textBoxName", "Honey");
            Ui.Do(() => done.PerformClick());

            // Saving a new product moves on to the view that puts it on the list.
            Ui.Shown<IAddProductToBuyView>();
            var honey = Products.GetByName("Honey");
            // A new product starts in the category kept for products without one.
            Assert.Equal(Ui.Get<ICategoriesRepository>().LiberateCategoryId, honey.CategoryId);
            Assert.True(Markets.ExistProductsMarket(honey.Id, ApplicationRoot.ActualMarket.Id));
            // The product is linked to both shops, not only to the current one.
            Assert.True(Markets.ExistProductsMarket(honey.Id, second));
        }

        [Fact]
        public void J22_EditingAProductRenamesItAndOpensItsShops()
        {
            Ui.Demo();
            string pen = Ui.ProductId(DemoData.Product11);
            var edit = Ui.Open<IEditProductView>(v => { v.ProductId = pen; v.IsShoppingCart = false; });
            Ui.WaitFor(() => edit.Controls.Find("textBoxName", true)[0].Text == DemoData.Product11, "the product's name");
            Ui.Type(edit, "textBoxName", "Blue pen");
            // The cast throws unless the edit view is a ProductForm.
            Ui.Do(() => ((Views.Products.ProductForm)edit).GetType());
            Ui.Menu(edit, TextUI.Modify);
            Ui.WaitFor(() => Products.Get(pen).Name == "Blue pen", "the new name");

            Ui.Open<IEditProductView>(v => { v.ProductId = pen; v.IsShoppingCart = false; });
            // From the edit screen the product's shops open, and the current shop is listed there.
            Ui.Do(() => Ui.Get<IEditProductView>().Presenter.ShowMarketsToProduct());
            Assert.Contains(ApplicationRoot.ActualMarket.Name, Ui.Rows(Ui.Shown<IMarketsToProductView>()));
        }

        [Fact]
        public void J23_AProductMovesToAnotherOrANewCategory()
        {
            Ui.Demo();
            string pen = Ui.ProductId(DemoData.Product11);
            var search = Ui.Open<ICategoriesSearchView>(v => { v.ProductId = pen; v.ActualCategoryId = Products.Get(pen).CategoryId; v.IsShoppingCart = false; });
            // Each category row shows its name and product count; tapping the second category
            // moves the product into it.
            Ui.Tap(search, string.Format(TextUI.ContainXProducts, DemoData.Category2, 3));
            Ui.WaitFor(() => Products.Get(pen).CategoryId == Ui.Get<ICategoriesRepository>().GetByName(DemoData.Category2).Id, "the pen in Leisure");

            search = Ui.Open<ICategoriesSearchView>(v => { v.ProductId = pen; v.ActualCategoryId = Products.Get(pen).CategoryId; v.IsShoppingCart = false; });
            // A name that matches no category, followed by New, creates that category and moves
            // the product into it.
            Ui.Type(search, "textBoxFind", "Office");
            Ui.Tap(search, TextUI.New);
            Ui.WaitFor(() => Ui.Get<ICategoriesRepository>().GetByName("Office") != null && Products.Get(pen).CategoryId == Ui.Get<ICategoriesRepository>().GetByName("Office").Id, "the pen in a new category");
        }

        [Fact]
        public void J24_DeletingAProductRemovesEverythingLinkedToIt()
        {
            Ui.Demo();
            string shop = ApplicationRoot.ActualMarket.Id;
            string pen = Ui.ProductId(DemoData.Product11);
            // The product is put in the cart, in a recipe and in a statistic so that the deletion
            // has links of each kind to remove.
            Ui.Do(() =>
            {
                Ui.Get<IProductsToPayLogic>().AddProduct(new[] { pen }, shop);
                Ui.Get<IRecipesLogic>().AddProducts(new[] { pen }, Ui.Get<IRecipesLogic>().Create("Homework"));
                Ui.Get<IProductsStatisticRepository>().Create(new ProductStatistic { ProductId = pen, Quantity = 1, DateTime = System.DateTime.Now });
            });
            var add = Ui.Open<IAddProductToBuyView>(v => v.ProductToId = pen);
            Ui.Header(add, DemoData.Product11);
            Ui.Start(() => Ui.Menu(add, TextUI.DeleteProduct));
            // Deleting asks DeleteProductQuestion first, and the product is removed only after
            // Yes.
            Ui.Answer(TextUI.DeleteProductQuestion, TextUI.Yes);

            Ui.WaitFor(() => Products.Get(pen) == null, "the product gone");
            // Cart entries, recipe lines, statistics and shop links of the product are all removed
            // along with it.
            Assert.Empty(Ui.Get<IProductsToPayRepository>().FindAllByProduct(pen));
            Assert.Empty(Ui.Get<IRecipeDetailsRepository>().FindByProduct(pen));
            Assert.Empty(Ui.Get<IProductsStatisticRepository>().FindByProduct(pen));
            Assert.Empty(Ui.Get<IProductsMarketRepository>().FindByProduct(pen));
        }

        [Fact]
        public void J25_ProductsAreReorderedAndSortedWithinTheirCategory()
        {
            Ui.Demo();
            string category = Ui.Get<ICategoriesRepository>().GetByName(DemoData.Category1).Id;
            var order = Ui.Open<IOrderProductsView>(v => { v.CategoryId = category; v.IsShoppingCart = false; });
            Assert.Equal(new[] { DemoData.Product11, DemoData.Product12, DemoData.Product13 }, Ui.Rows(order));
            Ui.Tap(order, DemoData.Product13, -100);
            Ui.Tap(order, DemoData.Product11, -20);
            var rows = Ui.Rows(order);
            // Moving the third product up and then the first gives the order third, first, second.
            Assert.Equal(new[] { DemoData.Product13, DemoData.Product11, DemoData.Product12 }, rows);
            Ui.Menu(order, TextUI.Done);
            // The saved order must match the rows as shown.
            Ui.WaitFor(() => Ui.Get<IProductsLogic>().FindByCategory(category).Select(p => p.Name).SequenceEqual(rows), "the order saved as shown");

            order = Ui.Open<IOrderProductsView>(v => { v.CategoryId = category; v.IsShoppingCart = false; });
            Ui.Rows(order);
            Ui.Menu(order, TextUI.SortAlphabetically);
            Ui.Menu(order, TextUI.Done);
            // Sorting puts the three products in the alphabetical order of their demo names.
            Ui.WaitFor(() => Ui.Get<IProductsLogic>().FindByCategory(category).Select(p => p.Name).SequenceEqual(new[] { DemoData.Product12, DemoData.Product13, DemoData.Product11 }), "the alphabetical order");
        }

        [Fact]
        public void J26_AShopHoldingTheItemStaysTickedAndOneShopMustStay()
        {
            Ui.Demo();
            var first = ApplicationRoot.ActualMarket;
            string second = Ui.Do(() => Markets.Create("Corner shop", null));
            string pen = Ui.ProductId(DemoData.Product11);
            // The pen is put on the first shop's list, so that shop must stay ticked.
            Ui.Do(() => Ui.Get<IProductsToBuyLogic>().AddProduct(new[] { pen }, first.Id));
            var shops = Ui.Open<IMarketsToProductView>(v => { v.ProductId = pen; v.IsShoppingCart = false; });
            // Tapping the first shop does not untick it, because its list holds the pen; tapping
            // the corner shop unticks it.
            Ui.Tap(shops, first.Name, -20);
            Ui.Tap(shops, "Corner shop", -20);
            var done = Ui.Do(() => shops.Menu.MenuItems[0]);
            // Done stays enabled because one shop is still ticked.
            Assert.True(Ui.Do(() => done.Enabled));
            Ui.Do(() => done.PerformClick());

            Ui.WaitFor(() => !Markets.ExistProductsMarket(pen, second), "the pen out of the corner shop");
            // After saving, only the first shop keeps the pen.
            Assert.True(Markets.ExistProductsMarket(pen, first.Id));
        }

        [Fact]
        public void J27_CategoriesShowTheirCountsAndRecipesOnlyOnTheList()
        {
            Ui.Demo();
            var categories = Ui.Open<ICategoriesView>(v => v.IsShoppingCart = false);
            // On the list the rows are New, Recipes, the Categories heading and the four demo
            // categories.
            Assert.Equal(new[] { TextUI.NewShe, TextUI.Recipes, TextUI.Categories, DemoData.Category1, DemoData.Category2, DemoData.Category3, DemoData.Category4 }, Ui.Rows(categories));
            Ui.Open<IRecipesView>();
            Ui.Open<ICategoriesView>(v => v.IsShoppingCart = true);
            // The cart's category view has no Recipes row.
            Ui.WaitFor(() => !Ui.Rows(categories).Contains(TextUI.Recipes), "no recipes in the cart");

            // Two categories, Academic and no category, are enough to sort, in the cart as on the list.
            Ui.Do(() => Ui.Get<ICategoriesLogic>().Delete(new[] { DemoData.Category2, DemoData.Category3, DemoData.Category4 }.Select(c => Ui.Get<ICategoriesRepository>().GetByName(c).Id).ToList()));
            Ui.Open<IRecipesView>();
            Ui.Open<ICategoriesView>(v => v.IsShoppingCart = true);
            // With the categories left after the deletion, the Sort categories menu still opens
            // the order view.
            Ui.Menu(categories, "Sort categories");
            Ui.Shown<IOrderCategoriesView>();
        }

        [Fact]
        public void J28_ANewCategoryOpensItsProducts()
        {
            Ui.Demo();
            var add = Ui.Open<IAddCategoryView>(v => v.IsShoppingCart = false);
            Ui.Type(add, "textBoxName", "Bakery");
            Ui.Menu(add, TextUI.Done);
            // Saving a new category goes straight to its products view, which shows its name.
            var products = Ui.Shown<IProductsView>();
            Assert.Contains("Bakery", Ui.Rows(products));
            // The count rises to 5 with the new category.
            Assert.Equal(5, Ui.Get<ICategoriesRepository>().Count);
        }

        [Fact]
        public void J29_J30_ACategoryIsRenamedLosesAndGainsProducts()
        {
            Ui.Demo();
            string category = Ui.Get<ICategoriesRepository>().GetByName(DemoData.Category1).Id;
            var edit = Ui.Open<IEditCategoryView>(v => { v.CategoryId = category; v.IsShoppingCart = false; });
            // Tapping a product in the edit view removes it from the category.
            Ui.Tap(edit, DemoData.Product12, -20);
            Ui.Type(edit, "textBoxName", "School");
            Ui.Menu(edit, TextUI.Done);
            Ui.WaitFor(() => Ui.Get<ICategoriesRepository>().Get(category).Name == "School", "the new name");
            // The removed product ends in the category kept for products without one.
            Assert.Equal(Ui.Get<ICategoriesRepository>().LiberateCategoryId, Products.Get(Ui.ProductId(DemoData.Product12)).CategoryId);

            var add = Ui.Open<IProductsToCategoryView>(v => { v.CategoryId = category; v.IsShoppingCart = false; });
            // Products from another category can be added; here a product of the fourth category
            // moves into the renamed one.
            Ui.Tap(add, DemoData.Product41, -20);
            Ui.Menu(add, TextUI.Add);
            Ui.WaitFor(() => Products.Get(Ui.ProductId(DemoData.Product41)).CategoryId == category, "the cookies in School");
        }

        [Fact]
        public void J31_DeletedCategoriesLeaveTheirProductsWithoutCategory()
        {
            Ui.Demo();
            string none = Ui.Get<ICategoriesRepository>().LiberateCategoryId;
            var products = Category(DemoData.Category1);
            Ui.Rows(products);
            Ui.Start(() => Ui.Menu(products, TextUI.DeleteCategory));
            // Deleting a category asks first, and the category is removed after Yes.
            Ui.Answer(TextUI.DeleteCategoryQuestion, TextUI.Yes);
            Ui.WaitFor(() => Ui.Get<ICategoriesRepository>().GetByName(DemoData.Category1) == null, "Academic gone");
            // The deleted category's products move to the category kept for products without one.
            Assert.Equal(none, Products.Get(Ui.ProductId(DemoData.Product11)).CategoryId);

            var delete = Ui.Open<IDeleteCategoriesView>(v => v.IsShoppingCart = false);
            // Two categories are ticked in the delete view and removed together after the
            // confirmation.
            Ui.Tap(delete, string.Format(TextUI.ContainXProducts, DemoData.Category2, 3), -20);
            Ui.Tap(delete, string.Format(TextUI.ContainXProducts, DemoData.Category3, 3), -20);
            Ui.Start(() => Ui.Menu(delete, TextUI.Accept));
            Ui.Answer(TextUI.DeleteCategoriesQuestion, TextUI.Yes);
            // Only one counted category is left after the two deletions.
            Ui.WaitFor(() => Ui.Get<ICategoriesRepository>().Count == 1, "two more categories gone");
            Assert.Equal(none, Products.Get(Ui.ProductId(DemoData.Product33)).CategoryId);
        }

        [Fact]
        public void J32_CategoriesAreReordered()
        {
            Ui.Demo();
            var order = Ui.Open<IOrderCategoriesView>(v => v.IsShoppingCart = false);
            Ui.Rows(order);
            // The last category is moved up; the rows read afterwards are taken as the expected
            // order.
            Ui.Tap(order, string.Format(TextUI.ContainXProducts, DemoData.Category4, 3), -100);
            var rows = Ui.Rows(order);
            Ui.Menu(order, TextUI.Done);
            // The saved order is read through FillCategories and must equal the rows as shown,
            // each demo category having three products.
            Ui.WaitFor(() => Ui.Get<ICategoriesLogic>().FillCategories(Ui.Get<ICategoriesLogic>().All(), Ui.Get<Presenters.Categories.DeleteCategoriesPresenter>()).Select(c => string.Format(TextUI.ContainXProducts, c.Name, 3)).SequenceEqual(rows), "the order saved as shown: " + string.Join(",", rows));
            // The moved category ends at index 2.
            Assert.Equal(string.Format(TextUI.ContainXProducts, DemoData.Category4, 3), rows[2]);
        }

        [Fact]
        public void J33_ANewShopGetsTheAllShopsProductsAndTheOneItWasOpenedFrom()
        {
            Ui.Demo();
            var first = ApplicationRoot.ActualMarket;
            string pen = Ui.ProductId(DemoData.Product11), eraser = Ui.ProductId(DemoData.Product13);
            string second = Ui.Do(() => Markets.Create("Corner shop", null));
            // The pen and the eraser are limited to the first shop, while the second demo product
            // stays in every shop.
            Ui.Do(() => Markets.UpdateProductsMarket(pen, new[] { first.Id }));
            Ui.Do(() => Markets.UpdateProductsMarket(eraser, new[] { first.Id }));
            // The new shop is opened from the pen's screen, so it must receive the pen.
            var add = Ui.Open<IAddMarketView>(v => { v.ProductId = pen; v.IsShoppingCart = false; });
            Ui.Type(add, "textBoxName", "Market hall");
            Ui.Menu(add, TextUI.Done);

            Ui.WaitFor(() => Markets.All().Any(m => m.Name == "Market hall"), "the new shop");
            string hall = Markets.All().Single(m => m.Name == "Market hall").Id;
            Assert.True(Markets.ExistProductsMarket(pen, hall));
            // The eraser, held only by the first shop, is not copied to the new shop.
            Assert.False(Markets.ExistProductsMarket(eraser, hall));
            // A product found in every shop is also linked to the new one.
            Assert.True(Markets.ExistProductsMarket(Ui.ProductId(DemoData.Product12), hall));
        }

        [Fact]
        public void J34_EditingAShopThatIsNotCurrentAddsProductsToThatShop()
        {
            Ui.Demo();
            string pen = Ui.ProductId(DemoData.Product11), eraser = Ui.ProductId(DemoData.Product13);
            string second = Ui.Do(() => Markets.Create("Corner shop", null));
            Ui.Do(() => Markets.UpdateProductsMarket(pen, new[] { ApplicationRoot.ActualMarket.Id }));
            var shops = Ui.Open<IMarketsToProductView>(v => { v.ProductId = eraser; v.IsShoppingCart = false; });
            // Tapping a shop that is not current opens that shop's edit view.
            Ui.Tap(shops, "Corner shop");
            var edit = Ui.Shown<IEditMarketView>();
            Ui.Tap(edit, TextUI.Add);
            var add = Ui.Shown<IProductsToMarketView>();
            Ui.Tap(add, DemoData.Product11, -20);
            Ui.Menu(add, TextUI.Add);
            Ui.WaitFor(() => Markets.ExistProductsMarket(pen, second), "the pen in the corner shop");
            // The pen keeps its first shop link and gains the corner shop, so it has 2 links.
            Assert.Equal(2, Ui.Get<IProductsMarketRepository>().FindByProduct(pen).Count());

            Ui.Shown<IEditMarketView>();
            // Back in the edit view, the pen is listed among the shop's products.
            Ui.WaitFor(() => Ui.Rows(edit).Contains(DemoData.Product11), "the pen among the shop's products");
            // Unticking a product there and saving removes it from this shop only.
            Ui.Tap(edit, DemoData.Product12, -20);
            Ui.Type(edit, "textBoxName", "Kiosk");
            Ui.Menu(edit, TextUI.Done);
            Ui.WaitFor(() => Markets.Get(second).Name == "Kiosk", "the new name");
            Assert.False(Markets.ExistProductsMarket(Ui.ProductId(DemoData.Product12), second));
        }

        [Fact]
        public void J35_ShopsAreDeletedButNotTheFirst()
        {
            Ui.Demo();
            var first = ApplicationRoot.ActualMarket;
            string second = Ui.Do(() => Markets.Create("Corner shop", null));
            Ui.Do(() => Ui.Get<IProductsToBuyLogic>().AddProduct(new[] { Ui.ProductId(DemoData.Product11) }, second));
            // With an empty ExcudeMarketId, every shop is listed in the delete view.
            var delete = Ui.Open<IDeleteMarketsView>(v => { v.IsShoppingCart = false; v.ExcudeMarketId = string.Empty; });
            Ui.Rows(delete);
            // The first shop's row is found by its MainText read through reflection.
            var firstRow = Ui.Do(() => Enumerable.Range(0, Ui.List(delete).Count).Select(n => Ui.List(delete)[n]).OfType<Views.Common.ManilaPanelItemEligible>().Single(i => i.GetType().GetProperty("MainText").GetValue(i, null) as string == first.Name));
            Assert.False(firstRow.Eligible);
            // The first shop cannot be chosen: its row is not eligible and is not a check box row.
            Assert.IsNotType<Views.Common.ManilaPanelItemCheckBoxCustom>(firstRow);
            Ui.Tap(delete, "Corner shop", -20);
            Ui.Start(() => Ui.Menu(delete, TextUI.Accept));
            // The deletion asks DeleteMarketsQuestion, and the shop is removed after Yes.
            Ui.Answer(TextUI.DeleteMarketsQuestion, TextUI.Yes);

            Ui.WaitFor(() => Markets.All().Count() == 1, "one shop left");
            Assert.Empty(Ui.Get<IProductsMarketRepository>().FinByMarket(second));
            // The deleted shop's product links and its list entries go with it.
            Assert.Empty(Ui.Get<IProductsToBuyRepository>().FindByMarket(second));
        }

        [Fact]
        public void J36_ShopColoursFollowTheirOrder()
        {
            Ui.Demo();
            var first = ApplicationRoot.ActualMarket;
            string second = Ui.Do(() => Markets.Create("Corner shop", null));
            // The corner shop's colour is kept before the reorder.
            var colour = Markets.Get(second).Color;
            var order = Ui.Open<IOrderMarketsView>(v => v.IsShoppingCart = false);
            Ui.Tap(order, "Corner shop", -100);
            Ui.Menu(order, TextUI.Done);

            Ui.WaitFor(() => Markets.All().First().Id == second, "the corner shop first");
            // After the corner shop moves to the top, the first shop gets the colour the corner
            // shop had, so colours follow the order position.
            Assert.Equal(colour, Markets.Get(first.Id).Color);
        }
    }
}
