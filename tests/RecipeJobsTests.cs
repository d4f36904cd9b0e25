/*
 * Drives the recipe screens end to end on Ui's form thread, checking the results through
 * IRecipesLogic and the repositories. Each test starts from the demo data, and most seed two
 * recipes through the logic layer before opening views and tapping rows and menus. Setup runs
 * inside Ui.Do so it happens on the thread that owns the forms. Each check that depends on a
 * screen first waits with Ui.Shown, Ui.Header or Ui.WaitFor, because screens keep changing after
 * navigation. The tests cover listing, creating, editing, adding ingredients, putting a recipe on
 * the shopping list and deleting.
 */
using System.Linq;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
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
    /// Recipes, through the views and presenters that ApplicationRoot joins.
    /// </summary>
    public class RecipeJobsTests
    {
        /// <summary>
        /// Resolved on every use rather than cached, because Ui.Reset and Ui.Restart rerun
        /// ApplicationRoot's type initializer and so replace the container that each call resolves
        /// from.
        /// </summary>
        private static IRecipesLogic Recipes { get { return Ui.Get<IRecipesLogic>(); } }

        /// <summary>
        /// Two recipes that share the cookies: Cake (cookies 2, chocolate cake 1) and Snack (cookies 1).
        /// </summary>
        private static string[] TwoRecipes()
        {
            // Ui.Demo wipes the data folder first; the returned array holds Cake at index 0 and
            // Snack at index 1, and the tests index it directly.
            Ui.Demo();
            return Ui.Do(() =>
            {
                string cake = Recipes.Create("Cake"), snack = Recipes.Create("Snack");
                // The cookies sit in both recipes, so J39 can show that changing Cake's cookies
                // line leaves Snack's own line alone; "crushed" is the note J39 later replaces.
                Recipes.CreateDetail(cake, Ui.ProductId(DemoData.Product41), 2, "crushed");
                Recipes.CreateDetail(cake, Ui.ProductId(DemoData.Product42), 1, null);
                Recipes.CreateDetail(snack, Ui.ProductId(DemoData.Product41), 1, null);
                return new[] { cake, snack };
            });
        }

        [Fact]
        public void J37_RecipesOnTheListAreMarked()
        {
            var ids = TwoRecipes();
            // Only Snack goes on the list, in the current market, with all of its detail ids, so
            // it alone should come out marked.
            Ui.Do(() => Recipes.RecipeToList(ids[1], ApplicationRoot.ActualMarket.Id, Recipes.RecipeDetails(ids[1], ApplicationRoot.ActualMarket.Id).Select(d => d.Id)));
            var categories = Ui.Open<ICategoriesView>(v => v.IsShoppingCart = false);
            Ui.Tap(categories, TextUI.Recipes);
            var recipes = Ui.Shown<IRecipesView>();
            // The first two rows are fixed entries compared in place; the recipe rows after them
            // are sorted, so the check does not depend on the order the screen lists them in.
            Assert.Equal(new[] { TextUI.NewShe, TextUI.Recipes, "Cake", "Snack" }, Ui.Rows(recipes).Take(2).Concat(Ui.Rows(recipes).Skip(2).OrderBy(r => r)));
            // Only custom panel items with InvertColor set count as marked; their main texts are
            // collected on the UI thread.
            var marked = Ui.Do(() => Enumerable.Range(0, Ui.List(recipes).Count).Select(n => Ui.List(recipes)[n]).OfType<ManilaPanelItemCustom>().Where(i => i.InvertColor).Select(i => i.MainText).ToArray());
            Assert.Equal(new[] { "Snack" }, marked);
        }

        [Fact]
        public void J38_ANewRecipeOpensForEditingInItsPlace()
        {
            Ui.Demo();
            var recipes = Ui.Open<IRecipesView>();
            Ui.Tap(recipes, TextUI.NewShe);
            var add = Ui.Shown<IAddRecipeView>();
            Ui.Type(add, "textBoxName", "Soup");
            // Done creates the recipe and moves on to the edit screen, whose RecipeId names the
            // new recipe.
            Ui.Menu(add, TextUI.Done);
            var edit = Ui.Shown<IEditRecipeView>();
            Assert.Equal("Soup", Recipes.Get(Ui.Get<IEditRecipeView>().RecipeId).Name);

            // Going back from the edit screen must land on the recipe list, which shows the add
            // screen was not kept in the navigation history.
            Ui.Do(() => Navigator.Current.GoBack());
            Ui.WaitFor(() => recipes.Visible, "back to the recipes, past the add screen");
        }

        [Fact]
        public void J39_ARecipeIsRenamedLosesAnIngredientAndOneIsChanged()
        {
            var ids = TwoRecipes();
            var edit = Ui.Open<IEditRecipeView>(v => { v.RecipeId = ids[0]; v.IsShoppingCart = false; });
            // The row shows the name, then the quantity and unit in brackets; 2 is the quantity
            // TwoRecipes gave the cookies.
            string cookies = DemoData.Product41 + " (2 " + TextUI.Unit + ")";
            Ui.Tap(edit, cookies);
            var detail = Ui.Shown<IEditRecipeDetailView>();
            // Waiting for quantity 2 confirms the ingredient has loaded, so the values written
            // next are not overwritten by the load.
            Ui.WaitFor(() => Ui.Field<PriceUserControl>(detail).Quantity == 2, "the ingredient's quantity");
            Ui.Do(() => Ui.Field<PriceUserControl>(detail).Quantity = 3);
            Ui.Do(() => Ui.Field<NoteUserControl>(detail).Text = "whole");
            Ui.Menu(detail, TextUI.Modify);
            Ui.WaitFor(() => edit.Visible, "back to the recipe");
            Assert.Equal(3, Recipes.RecipeDetails(ids[0], ApplicationRoot.ActualMarket.Id).Single(d => d.Product.Name == DemoData.Product41).Quantity);

            // A tap 20 pixels from the right edge hits the row's switch instead of opening the
            // ingredient, and unticks the chocolate cake from the recipe.
            Ui.Tap(edit, DemoData.Product42 + " (1 " + TextUI.Unit + ")", -20);
            Ui.Type(edit, "textBoxName", "Tart");
            Ui.Menu(edit, TextUI.Modify);
            Ui.WaitFor(() => Recipes.Get(ids[0]).Name == "Tart", "the new name");
            // Single fails unless exactly one ingredient is left, and that one keeps the note
            // written on the detail screen.
            var left = Recipes.RecipeDetails(ids[0], ApplicationRoot.ActualMarket.Id).Single();
            Assert.Equal("whole", left.Note);
            // Snack still has its one cookies line, so editing Cake's line did not touch the other
            // recipe.
            Assert.Single(Recipes.RecipeDetails(ids[1], ApplicationRoot.ActualMarket.Id));
        }

        [Fact]
        public void J40_IngredientsAreTickedAddedWithAQuantityOrCreated()
        {
            var ids = TwoRecipes();
            // Each round reopens the product picker for Snack with a cleared search, so the tapped
            // rows are found in the full list.
            var add = Ui.Open<IProductsToRecipeView>(v => { v.RecipeId = ids[1]; v.IsShoppingCart = false; v.ClearSearch(); });
            Ui.Tap(add, DemoData.Product11, -20);
            Ui.Menu(add, TextUI.Add);
            Ui.WaitFor(() => Recipes.ProductInRecipe(ids[1], Ui.ProductId(DemoData.Product11)) != null, "the pen ticked in");
            Assert.Equal(1, Recipes.ProductInRecipe(ids[1], Ui.ProductId(DemoData.Product11)).Quantity);

            add = Ui.Open<IProductsToRecipeView>(v => { v.RecipeId = ids[1]; v.IsShoppingCart = false; v.ClearSearch(); });
            // Tapping the row body instead of its switch opens the detail screen, where a quantity
            // is chosen before adding.
            Ui.Tap(add, DemoData.Product12);
            var detail = Ui.Shown<IAddRecipeDetailView>();
            Ui.Header(detail, DemoData.Product12);
            Ui.Do(() => Ui.Field<PriceUserControl>(detail).Quantity = 5);
            Ui.Menu(detail, TextUI.AddToTheRecipe);
            Ui.WaitFor(() => Recipes.ProductInRecipe(ids[1], Ui.ProductId(DemoData.Product12)) != null, "the sheets with a quantity");
            Assert.Equal(5, Recipes.ProductInRecipe(ids[1], Ui.ProductId(DemoData.Product12)).Quantity);

            add = Ui.Open<IProductsToRecipeView>(v => { v.RecipeId = ids[1]; v.IsShoppingCart = false; v.ClearSearch(); });
            Ui.Tap(add, TextUI.New);
            var create = Ui.Shown<IAddProductToRecipeView>();
            Ui.Type(create, "textBoxName", "Salt");
            Ui.Menu(create, TextUI.Done);
            detail = Ui.Shown<IAddRecipeDetailView>();
            Ui.Header(detail, "Salt");
            Ui.Menu(detail, TextUI.AddToTheRecipe);
            Ui.WaitFor(() => Ui.Get<Repositories.IProductsRepository>().GetByName("Salt") != null && Recipes.ProductInRecipe(ids[1], Ui.ProductId("Salt")) != null, "the new salt in the recipe");
        }

        [Fact]
        public void J41_ARecipeGoesOnTheListTwiceAndToAnotherShop()
        {
            var ids = TwoRecipes();
            var first = ApplicationRoot.ActualMarket;
            string second = Ui.Do(() => Ui.Get<IMarketsLogic>().Create("Corner shop", null));
            // The chocolate cake is linked to the first shop alone, which decides what the corner
            // shop's list can hold below.
            Ui.Do(() => Ui.Get<IMarketsLogic>().UpdateProductsMarket(Ui.ProductId(DemoData.Product42), new[] { first.Id }));
            for (int time = 0; time < 2; time++)
            {
                var recipe = Ui.Open<IRecipeView>(v => v.RecipeId = ids[0]);
                Ui.WaitFor(() => Ui.Rows(recipe).Contains(DemoData.Product42), "the cake's ingredients");
                Ui.Menu(recipe, TextUI.AddToTheList);
                Ui.Shown<IProductsToBuyView>();
            }
            var items = Ui.Get<IProductsToBuyLogic>().All(first.Id).ToList();
            var cookies = items.Single(i => i.ProductMarket.Product.Name == DemoData.Product41);
            // 4 is the cookies' 2 per cake times two additions, summed into one line rather than
            // two.
            Assert.Equal(4, cookies.Quantity);
            Assert.StartsWith(string.Format(TextUI.RecipeNote, "Cake", 2, TextUI.Unit), cookies.Note);
            // Exactly two lines, cookies and chocolate cake, show that the second addition made no
            // duplicates.
            Assert.Equal(2, items.Count);

            var again = Ui.Open<IRecipeView>(v => v.RecipeId = ids[0]);
            Ui.Header(again, "Cake");
            Ui.Menu(again, TextUI.ChooseMarket);
            Ui.Tap(Ui.Shown<IMarketsView>(), "Corner shop");
            Ui.WaitFor(() => again.Visible && Ui.Rows(again).Contains(DemoData.Product42), "the recipe for the corner shop");
            Ui.Menu(again, TextUI.AddToTheList);
            Ui.Shown<IProductsToBuyView>();
            // Only the cookies reach the corner shop's list, since the chocolate cake has no link
            // to that shop.
            Assert.Equal(new[] { DemoData.Product41 }, Ui.Get<IProductsToBuyLogic>().All(second).Select(i => i.ProductMarket.Product.Name));
        }

        [Fact]
        public void J41_AnEmptyRecipeCannotGoOnTheList()
        {
            Ui.Demo();
            string empty = Ui.Do(() => Recipes.Create("Nothing"));
            var recipe = Ui.Open<IRecipeView>(v => v.RecipeId = empty);
            Ui.WaitFor(() => Ui.Rows(recipe).SequenceEqual(new[] { TextUI.TheRecipeContainsNoProducts }), "the empty recipe's row");
            // With no ingredients the menu's first item is disabled.
            Assert.False(Ui.Do(() => recipe.Menu.MenuItems[0].Enabled));
        }

        [Fact]
        public void J42_ARecipeIsDeletedAfterConfirmation()
        {
            var ids = TwoRecipes();
            var recipe = Ui.Open<IRecipeView>(v => v.RecipeId = ids[0]);
            Ui.Header(recipe, "Cake");
            // Start rather than Do, because the menu click opens a modal confirmation; Do would
            // wait for it to close, and Answer could never press it.
            Ui.Start(() => Ui.Menu(recipe, TextUI.DeleteRecipe));
            Ui.Answer(TextUI.DeleteCategoryQuestion, TextUI.Yes);
            Ui.WaitFor(() => Recipes.Get(ids[0]) == null, "the cake gone");
            // The recipe's details go with it, while Snack is left in place.
            Assert.Empty(Ui.Get<Repositories.IRecipeDetailsRepository>().FindByRecipeId(ids[0]));
            Assert.NotNull(Recipes.Get(ids[1]));
        }
    }
}
