/*
 * Seeds the repositories with sample data: four categories with Order 1 to 4, each holding three
 * products counted in units, priced 2.5, 4 and 9.5. Categories are created and committed in their
 * own transaction first, because each product needs the category id returned by
 * categoriesRepository.Create. IsEmptyData lets a caller check that both repositories are empty
 * before seeding. GenerateData does no such check itself.
 */
using CarroDeLaCompra.Repositories;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Views.Resources.DemoData;

namespace CarroDeLaCompra.Presenters
{
    public class DemoPresenter
    {
        IProductsRepository productsRepository;
        ICategoriesRepository categoriesRepository;

        public DemoPresenter(IProductsRepository productsRepository, ICategoriesRepository categoriesRepository)
        {
            this.productsRepository = productsRepository;
            this.categoriesRepository = categoriesRepository;
        }

        public void GenerateData()
        {
            // The two repositories' transactions are never open at once here: categories commit
            // before the product transaction starts.
            categoriesRepository.StartTransaction();
            var category1Id = categoriesRepository.Create(new Category { Name= DemoData.Category1, Order = 1 });
            var category2Id = categoriesRepository.Create(new Category { Name = DemoData.Category2, Order = 2 });
            var category3Id = categoriesRepository.Create(new Category { Name = DemoData.Category3, Order = 3 });
            var category4Id = categoriesRepository.Create(new Category { Name = DemoData.Category4, Order = 4 });
            categoriesRepository.CommitTransaction();
            productsRepository.StartTransaction();
            // Products in the first category get Order 0 to 2, while the other three categories
            // use 1 to 3.
            productsRepository.Create(new Product { CategoryId = category1Id, Name = DemoData.Product11, QuantityUnit = QuantityUnit.Unit, Order = 0, Price = 2.5 });
            productsRepository.Create(new Product { CategoryId = category1Id, Name = DemoData.Product12, QuantityUnit = QuantityUnit.Unit, Order = 1, Price = 4 });
            productsRepository.Create(new Product { CategoryId = category1Id, Name = DemoData.Product13, QuantityUnit = QuantityUnit.Unit, Order = 2, Price = 9.5 });
            productsRepository.Create(new Product { CategoryId = category2Id, Name = DemoData.Product21, QuantityUnit = QuantityUnit.Unit, Order = 1, Price = 2.5 });
            productsRepository.Create(new Product { CategoryId = category2Id, Name = DemoData.Product22, QuantityUnit = QuantityUnit.Unit, Order = 2, Price = 4 });
            productsRepository.Create(new Product { CategoryId = category2Id, Name = DemoData.Product23, QuantityUnit = QuantityUnit.Unit, Order = 3, Price = 9.5 });
            productsRepository.Create(new Product { CategoryId = category3Id, Name = DemoData.Product31, QuantityUnit = QuantityUnit.Unit, Order = 1, Price = 2.5 });
            productsRepository.Create(new Product { CategoryId = category3Id, Name = DemoData.Product32, QuantityUnit = QuantityUnit.Unit, Order = 2, Price = 4 });
            productsRepository.Create(new Product { CategoryId = category3Id, Name = DemoData.Product33, QuantityUnit = QuantityUnit.Unit, Order = 3, Price = 9.5 });
            productsRepository.Create(new Product { CategoryId = category4Id, Name = DemoData.Product41, QuantityUnit = QuantityUnit.Unit, Order = 1, Price = 2.5 });
            productsRepository.Create(new Product { CategoryId = category4Id, Name = DemoData.Product42, QuantityUnit = QuantityUnit.Unit, Order = 2, Price = 4 });
            productsRepository.Create(new Product { CategoryId = category4Id, Name = DemoData.Product43, QuantityUnit = QuantityUnit.Unit, Order = 3, Price = 9.5 });
            productsRepository.CommitTransaction();
        }


        public bool IsEmptyData()
        {
            // Returns true only when both counts are zero; a single product or category in either
            // repository makes it false.
            return (productsRepository.Count == 0) && (categoriesRepository.Count == 0);
        }
    }
}
