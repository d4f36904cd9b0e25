/*
 * Manages categories on top of a category repository and a product repository so that products are
 * never removed along with a category. Deleting a category, or freeing selected products during an
 * update, reassigns those products to the repository's LiberateCategoryId instead. Most multi-step
 * writes are wrapped in StartTransaction/CommitTransaction on the repository they change. Category
 * position is a 1-based Order value, set to Count + 1 on creation and rewritten by Order.
 */
namespace CarroDeLaCompra.Logic
{
    using System.Linq;
    using System.Collections.Generic;

    using CarroDeLaCompra.Entities;
    using CarroDeLaCompra.Presenters;
    using CarroDeLaCompra.Repositories;

    public class CategoriesLogic : LogicBase<Category>, ICategoriesLogic
    {
        ICategoriesRepository repository;
        IProductsRepository productsRepository;

        public CategoriesLogic(ICategoriesRepository repository, IProductsRepository productsRepository)
            :base(repository)
        {
            this.repository = repository;
            this.productsRepository = productsRepository;
        }

        /// <summary>
        /// Reassigns every product of the given category to the liberate category. It opens no
        /// transaction itself, so callers wrap it in a product transaction.
        /// </summary>
        private void LiberateProducts(string categoryId)
        {
            List<Product> products;
            // The query result is materialized before the loop, so the updates run over a fixed
            // set even if FindByCategoryId is evaluated lazily.
            products = new List<Product>(this.productsRepository.FindByCategoryId(categoryId));
            for (int i = 0; i < products.Count; i++)
            {
                products[i].CategoryId = this.repository.LiberateCategoryId;
                this.productsRepository.Update(products[i]);
            }
        }

        private void LiberateProducts(IEnumerable<string> productsId)
        {
            // Empty input skips the transaction entirely. Count() enumerates the sequence one
            // extra time before the loop walks it again.
            if (productsId.Count() != 0)
            {
                this.productsRepository.StartTransaction();
                Product product;
                foreach (string productId in productsId)
                {
                    product = this.productsRepository.Get(productId);
                    product.CategoryId = this.repository.LiberateCategoryId;
                    this.productsRepository.Update(product);
                }
                this.productsRepository.CommitTransaction();
            }
        }

        /// <summary>
        /// Product reassignments are committed before the category is deleted. If the delete then
        /// fails, the products already point to the liberate category.
        /// </summary>
        public override void Delete(string categoryId)
        {
            this.productsRepository.StartTransaction();
            this.LiberateProducts(categoryId);
            this.productsRepository.CommitTransaction();
            this.repository.Delete(categoryId);
        }

        /// <summary>
        /// Both transactions stay open for the whole loop, and each LiberateProducts call runs
        /// inside the product transaction. The liberate category itself is skipped, so it survives
        /// a bulk delete.
        /// </summary>
        public void Delete(IEnumerable<string> categoriesId)
        {
            this.repository.StartTransaction();
            this.productsRepository.StartTransaction();
            foreach (string categoryId in categoriesId)
            {
                if (categoryId != this.repository.LiberateCategoryId)
                {
                    this.LiberateProducts(categoryId);
                    this.repository.Delete(categoryId);
                }
            }
            this.repository.CommitTransaction();
            this.productsRepository.CommitTransaction();
        }

        public string Create(string categoryName)
        {
            Category category = new Category();
            category.Name = categoryName;
            // Appends the category at the end of the ordering; for example, with 3 existing
            // categories the new one gets Order 4.
            category.Order = this.repository.Count + 1;
            return this.repository.Create(category);
        }

        public IEnumerable<CategoryEx> FillCategories(IEnumerable<Category> categories, ICancelationPresenter presenter)
        {
            List<CategoryEx> categoriesExtended = new List<CategoryEx>();
            foreach (Category category in categories)
            {
                if (presenter.CancellationPending)
                    break;
                // ProductCount comes from counting the products currently assigned to that
                // category id.
                categoriesExtended.Add(new CategoryEx(category) { ProductCount = this.productsRepository.FindByCategoryId(category.Id).Count() });
            }
            // On cancellation, the categories processed so far are still returned, sorted by
            // Order.
            return categoriesExtended.OrderBy(x => x.Order);
        }

        public IEnumerable<Category> Search(string criteria)
        {
            if (!string.IsNullOrEmpty(criteria))
            {
                // Results are capped at 40 whether or not a criteria string is given.
                return this.repository.FindByName(criteria).Take(40);
            }
            else
            {
                return this.repository.GetAll().Take(40);
            }
        }

        public IEnumerable<Category> All()
        {
            List<Category> categories = new List<Category>(this.repository.GetAll());
            // The liberate category is appended last, and only while at least one product is
            // assigned to it.
            if(this.productsRepository.FindByCategoryId(this.repository.LiberateCategoryId).Count() != 0)
                categories.Add(this.repository.LiberateCategory);
            return categories;
        }

        public void Update(string categoryId, string categoryName, IEnumerable<string> productsToLiberate)
        {
            Category category = this.repository.Get(categoryId);
            category.Name = categoryName;
            this.repository.Update(category);
            // The name update runs outside any transaction; freeing the products opens its own
            // transaction.
            this.LiberateProducts(productsToLiberate);
        }

        public void Order(IEnumerable<string> categoryIds)
        {
            int order = 1;
            this.repository.StartTransaction();
            Category category;
            foreach (string categoryId in categoryIds)
            {
                category = this.repository.Get(categoryId);
                // Positions follow the sequence order; for example, ids [c, a, b] get Order 1, 2
                // and 3.
                category.Order = order++;
                this.repository.Update(category);
            }
            this.repository.CommitTransaction();
        }

        /// <summary>
        /// Moves each listed product to categoryId, loading and updating the products one at a time
        /// within a single product transaction.
        /// </summary>
        public void AddProducts(IEnumerable<string> productsId, string categoryId)
        {
            this.productsRepository.StartTransaction();
            Product product;
            foreach (string productId in productsId)
            {
                product = this.productsRepository.Get(productId);
                product.CategoryId = categoryId;
                this.productsRepository.Update(product);
            }
            this.productsRepository.CommitTransaction();
        }
    }
}
