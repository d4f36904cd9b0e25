/*
 * Imports products from a comma-separated text file in two steps that must run in order. Products
 * reads the file into an in-memory dictionary keyed by freshly generated ids, and shows the rows
 * sorted by category, then by name. ImportProducts writes only the ids the user picked. Category
 * names are matched by name, and missing ones are created. A product whose name already exists has
 * its category changed instead of being added again. The dictionary is set to null after
 * importing, so each import needs a fresh Products call first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Views.Sync;
using CarroDeLaCompra.Repositories;
using System.IO;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Presenters.Sync
{
    public class ImportCsvPresenter : PresenterBase
    {
        IImportCsvView view;
        IProductsRepository productsRepository;
        ICategoriesRepository categoriesRepository;
        Dictionary<string, Product> importProduct;

        public ImportCsvPresenter(IImportCsvView view, IProductsRepository productsRepository, ICategoriesRepository categoriesRepository)
        {
            this.view = view;
            this.productsRepository = productsRepository;
            this.categoriesRepository = categoriesRepository;
        }

        public void Products()
        {
            // A new dictionary on each read means reloading the file replaces any rows from an
            // earlier read.
            importProduct = new Dictionary<string, Product>();
            using (TextReader reader = new StreamReader(view.FilePath))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The first field is the name and the second is the category; any further
                    // fields are ignored. For example "Milk, Dairy" gives name Milk and category
                    // Dairy, "Milk" gives NoCategory, and "Milk," gives an empty category that
                    // becomes NoCategory below.
                    var item = line.Trim().Split(',');
                    // Lines whose first field is empty, including blank lines, are skipped.
                    if ((item != null) && (item[0].Length > 0))
                    {
                        // A random key per row means duplicate names in the file become separate
                        // entries.
                        var id = Guid.NewGuid().ToString();
                        var categoryId = item.Count() != 1 ? item[1].Trim() : TextUI.NoCategory;
                        importProduct.Add(id, new Product()
                            {
                                Id = id,
                                CategoryId = !string.IsNullOrEmpty(categoryId) ? categoryId : TextUI.NoCategory,
                                Name = item[0].Trim(),
                                QuantityUnit = QuantityUnit.Unit
                            });
                    }
                }
            }
            view.SetProducts(importProduct.Values.OrderBy(x => x.CategoryId).ThenBy(x => x.Name));
        }

        public void ImportProducts(IEnumerable<string> productsId)
        {
            productsRepository.StartTransaction();
            categoriesRepository.StartTransaction();
            foreach (var productId in productsId)
            {
                // The id must come from the most recent Products call; once an import has
                // finished, the dictionary is null.
                var product = importProduct[productId];
                //Manage category for product
                if (product.CategoryId == TextUI.NoCategory)
                    product.CategoryId = categoriesRepository.LiberateCategoryId;
                else
                {
                    // CategoryId holds the category name until here and is then replaced by a real
                    // id, changing the dictionary entry. A newly created category gets Order
                    // int.MaxValue, the largest possible value. A file row whose category text
                    // equals TextUI.NoCategory is treated as having no category.
                    var category = categoriesRepository.GetByName(product.CategoryId);
                    product.CategoryId = category == null ?
                        categoriesRepository.Create(new Category { Name = product.CategoryId, Order = int.MaxValue }) : category.Id;
                }
                //Manage product
                var lastProduct = productsRepository.GetByName(product.Name);
                // For an existing product, only the category and IsMigrated change; the rest of
                // the file row is not used.
                if (lastProduct != null)
                {
                    lastProduct.CategoryId = product.CategoryId;
                    lastProduct.IsMigrated = false;
                    productsRepository.Update(lastProduct);
                }
                else
                {
                    productsRepository.Create(product);
                }
            }
            // Categories are committed before products, in the reverse of the order the
            // transactions were started.
            categoriesRepository.CommitTransaction();
            productsRepository.CommitTransaction();
            ApplicationRoot.CheckRepositoryIntegrity();
            //Back
            importProduct = null;
            // After a successful import the user goes on to the products-to-buy screen, not back
            // to the previous one.
            Navigator.Current.Navigate<IProductsToBuyView>();
        }

        public void BackView()
        {
            Navigator.Current.GoBack();
        }
    }
}
