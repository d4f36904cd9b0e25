/*
 * Tests that run the logic and repository layers directly, without any view. The test for
 * finishing a purchase turns a cart entry into a purchase statistic and checks how the weekly and
 * monthly totals add up. Another test checks the files written next to the assembly. The last test
 * checks the state a product has in each market, depending on whether it is linked there, on the
 * shopping list or in the cart.
 */
using System;
using System.Linq;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Repositories;
using Xunit;

namespace CarroDeLaCompra.Tests
{
    public class LogicTests
    {
        [Fact]
        public void FinishShoppingTurnsTheCartIntoStatistics()
        {
            Ui.Reset();
            var shop = Ui.Get<IMarketsRepository>().DefaultMarket;
            // The product's id comes back from Create and is the key for all the statistic and
            // cart calls that follow.
            string milk = Ui.Get<IProductsLogic>().Create("Milk", QuantityUnit.Litre, null);
            // Two earlier purchases are seeded, 20 and 40 days old, so that the weekly and monthly
            // totals can be told apart after the new purchase is added.
            Ui.Get<IProductsStatisticRepository>().Create(new ProductStatistic { ProductId = milk, Quantity = 4, DateTime = DateTime.Now.AddDays(-20) });
            Ui.Get<IProductsStatisticRepository>().Create(new ProductStatistic { ProductId = milk, Quantity = 8, DateTime = DateTime.Now.AddDays(-40) });
            var toPay = Ui.Get<IProductsToPayLogic>();
            // The 3 passed here is the quantity that later shows up as LastWeek.
            toPay.Create(milk, shop.Id, null, 3, 1, null);

            toPay.FinishShopping(shop.Id);

            // Finishing the purchase leaves nothing to pay in this shop.
            Assert.Empty(toPay.All(shop.Id));
            var total = Ui.Get<IProductsLogic>().GetTotalStatistic(milk);
            // Only the purchase just finished is within the week, so LastWeek is 3.
            Assert.Equal(3, total.LastWeek);
            // LastMonth adds the 20-day-old 4 to the new 3, giving 7; the 40-day-old 8 is in
            // neither total.
            Assert.Equal(7, total.LastMonth);
            Assert.Equal("Milk", total.Product.Name);
            Assert.Equal(2, Ui.Get<IProductsStatisticRepository>().Count);
        }

        [Fact]
        public void TotalStatisticOfAProductWithoutPurchasesIsZero()
        {
            // "none" names no product, so no statistic exists for it, yet a total still comes back
            // carrying that id.
            var total = Ui.Get<IProductsStatisticRepository>().GetTotalStatistic("none");
            Assert.Equal("none", total.ProductId);
            Assert.Equal(0, total.LastWeek + total.LastMonth);
        }

        [Fact]
        public void ChangesAreSavedNextToTheExecutableAndReadBack()
        {
            Ui.Reset();
            Assert.NotNull(Ui.Get<IMarketsRepository>().DefaultMarket);
            string id = Ui.Get<IProductsLogic>().Create("Bread", QuantityUnit.Unit, null);
            // WaitToEnd comes before the file checks so that the assertions see what was written.
            CarroThreads.WaitToEnd();

            // The products are expected as Product.xml inside CurrentDataDirectory.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(MemoryRepositoryBase<Product>.CurrentDataDirectory, "Product.xml")));
            // CurrentDataDirectory must be a "data" folder beside the assembly holding Product.
            Assert.Equal(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Product).Assembly.Location), "data"), MemoryRepositoryBase<Product>.CurrentDataDirectory);
            // A freshly built repository finds the product by its id, so the name is read back
            // from the saved data.
            var reread = new MemoryProductsRepository().Get(id);
            Assert.Equal("Bread", reread.Name);
            // Creating the product also links it to exactly one market.
            Assert.Single(new MemoryProductsMarketRepository().FindByProduct(id));
        }

        [Fact]
        public void MarketStatesOfAProductFollowListAndCart()
        {
            Ui.Reset();
            var first = Ui.Get<IMarketsRepository>().DefaultMarket;
            var markets = Ui.Get<IMarketsLogic>();
            // Only the three new markets matter here; the fourth is never linked to the product,
            // so it shows as NoExist.
            string second = markets.Create("Second", null), third = markets.Create("Third", null), fourth = markets.Create("Fourth", null);
            string milk = Ui.Get<IProductsLogic>().Create("Milk", QuantityUnit.Litre, null);
            // Milk is linked to the first three markets only.
            markets.UpdateProductsMarket(milk, new[] { first.Id, second, third });
            Ui.Get<IProductsToBuyLogic>().AddProduct(new[] { milk }, first.Id);
            Ui.Get<IProductsToPayLogic>().AddProduct(new[] { milk }, second);

            // MarketsFromProduct also returns markets that lack the product, since the fourth
            // market is looked up in this dictionary.
            var states = markets.MarketsFromProduct(milk).ToDictionary(m => m.Id, m => m.ProductMarketState);
            Assert.Equal(ProductMarketState.InShoppingList, states[first.Id]);
            Assert.Equal(ProductMarketState.InCart, states[second]);
            // Third is linked but the product is neither on its list nor in its cart, so it is
            // only Exist.
            Assert.Equal(ProductMarketState.Exist, states[third]);
            Assert.Equal(ProductMarketState.NoExist, states[fourth]);
        }
    }
}
