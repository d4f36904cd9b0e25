using System.IO;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Repositories;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CarroDeLaCompra.Tests
{
    /// <summary>
    /// Fresh repositories and logic over an empty data folder, built as ApplicationRoot builds them.
    /// </summary>
    public class TestData
    {
        public MemoryCategoriesRespository Categories;
        public MemoryProductsRepository Products;
        public MemoryProductsToBuyRepository ToBuy;
        public MemoryProductsToPayRepository ToPay;
        public MemoryRecipesRepository Recipes;
        public MemoryRecipeDetailsRepository RecipeDetails;
        public MemoryProductsStatisticRepository Statistics;
        public MemoryMarketsRepository Markets;
        public MemoryProductsMarketRepository ProductsMarket;

        public TestData()
        {
            ClearDataFolder();
            Categories = new MemoryCategoriesRespository();
            Products = new MemoryProductsRepository();
            ToBuy = new MemoryProductsToBuyRepository();
            ToPay = new MemoryProductsToPayRepository();
            Recipes = new MemoryRecipesRepository();
            RecipeDetails = new MemoryRecipeDetailsRepository();
            Statistics = new MemoryProductsStatisticRepository();
            Markets = new MemoryMarketsRepository();
            ProductsMarket = new MemoryProductsMarketRepository();
        }

        public static void ClearDataFolder()
        {
            CarroThreads.WaitToEnd();
            if (Directory.Exists(MemoryRepositoryBase<Product>.CurrentDataDirectory))
                Directory.Delete(MemoryRepositoryBase<Product>.CurrentDataDirectory, true);
        }

        public ProductsLogic ProductsLogic()
        {
            return new ProductsLogic(Products, Categories, Statistics, ToBuy, ToPay, RecipeDetails, Markets, ProductsMarket);
        }

        public ProductsToBuyLogic ToBuyLogic()
        {
            return new ProductsToBuyLogic(ToBuy, Products, Categories, Recipes, Markets, ProductsMarket);
        }

        public ProductsToPayLogic ToPayLogic()
        {
            return new ProductsToPayLogic(ToPay, Products, Categories, Recipes, Statistics, Markets, ProductsMarket);
        }

        public MarketsLogic MarketsLogic()
        {
            return new MarketsLogic(Markets, ProductsMarket, Products, ToBuy, ToPay);
        }

        public CategoriesLogic CategoriesLogic()
        {
            return new CategoriesLogic(Categories, Products);
        }
    }
}
