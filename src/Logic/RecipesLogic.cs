/*
 * Manages recipes and their detail rows, each a product with a quantity and note, on top of five
 * repositories. Batch changes to details or to-buy entries run between StartTransaction and
 * CommitTransaction on the repository being changed. RecipeToList copies chosen details into the
 * shopping list for a market, merging into any entry that already has the same product, recipe and
 * market. Delete clears a recipe's details before the recipe itself, and All marks each recipe by
 * whether the current market's list holds entries for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Repositories;

namespace CarroDeLaCompra.Logic
{
    public class RecipesLogic : LogicBase<Recipe>,IRecipesLogic
    {
        IRecipesRepository repository;
        IRecipeDetailsRepository detailsRepository;
        IProductsRepository productsRepository;
        IProductsToBuyRepository toBuyRepository;
        IProductsMarketRepository productsMarketRepository;

        public RecipesLogic(IRecipesRepository repository, IRecipeDetailsRepository detailsRepository, IProductsRepository productsRepository,
            IProductsToBuyRepository toBuyRepository, IProductsMarketRepository productsMarketRepository)
            :base(repository)
        {
            this.repository = repository;
            this.detailsRepository = detailsRepository;
            this.productsRepository = productsRepository;
            this.toBuyRepository = toBuyRepository;
            this.productsMarketRepository = productsMarketRepository;
        }

        public RecipeDetail ProductInRecipe(string recipeId, string productId)
        {
            return detailsRepository.FindByProductId(recipeId, productId);
        }

        /// <summary>
        /// Every product starts at quantity 1; ids are not checked against existing details, so a
        /// product listed twice gets two rows.
        /// </summary>
        public void AddProducts(IEnumerable<string> productsToAdd, string recipeId)
        {
            detailsRepository.StartTransaction();
            foreach(var productId in productsToAdd)
            {
                detailsRepository.Create(new RecipeDetail()
                {
                    ProductId = productId,
                    Quantity = 1,
                    RecipeId = recipeId
                });
            }
            detailsRepository.CommitTransaction();
        }

        public string CreateDetail(string recipeId, string productId, double quantity, string note)
        {
            return detailsRepository.Create(new RecipeDetail()
            {
                ProductId = productId,
                RecipeId = recipeId,
                Note = note,
                Quantity = quantity
            }
            );
        }

        public string Create(string name)
        {
            return repository.Create(new Recipe() { Name = name });
        }

        /// <summary>
        /// The stored note is replaced by the new one rather than appended to.
        /// </summary>
        public void UpdateDetail(string recipeDetailId, double quantity, string note)
        {
            RecipeDetail detail = detailsRepository.Get(recipeDetailId);
            detail.Quantity = quantity;
            detail.Note = note;
            detailsRepository.Update(detail);
        }

        public RecipeDetailEx Detail(string recipeDetailId)
        {
            Entities.RecipeDetail recipeDetail = detailsRepository.Get(recipeDetailId);
            return new RecipeDetailEx(recipeDetail) { Product = productsRepository.Get(recipeDetail.ProductId) };
        }

        /// <summary>
        /// Details whose product lookup returns null are left out, and InMarket tells whether that
        /// product is linked to the given market.
        /// </summary>
        public IEnumerable<RecipeDetailEx> RecipeDetails(string recipeId, string marketId)
        {
            List<RecipeDetailEx> detailsEx = new List<RecipeDetailEx>();
            foreach(Entities.RecipeDetail detail in detailsRepository.FindByRecipeId(recipeId))
            {
                Entities.Product product = productsRepository.Get(detail.ProductId);
                if (product != null)
                    detailsEx.Add(new RecipeDetailEx(detail)
                    {
                        InMarket = productsMarketRepository.Exist(detail.ProductId, marketId),
                        Product = product
                    });
            }
            
            return detailsEx;
        }

        public void Update(string recipeId, string name, IEnumerable<string> recipeDetailsToDelete)
        {
            // The rename is saved on its own, outside the transaction that wraps the detail
            // deletions below.
            Recipe recipe = repository.Get(recipeId);
            recipe.Name = name;
            repository.Update(recipe);

            detailsRepository.StartTransaction();
            foreach (var detailId in recipeDetailsToDelete)
                detailsRepository.Delete(detailId);
            detailsRepository.CommitTransaction();
        }

        /// <summary>
        /// Each chosen detail becomes or feeds one to-buy entry keyed by product, recipe and
        /// market, all inside one to-buy transaction.
        /// </summary>
        public void RecipeToList(string recipeId, string marketId, IEnumerable<string> recipeDetailsToList)
        {
            toBuyRepository.StartTransaction();
            Entities.RecipeDetail detail;
            string note;
            ProductToBuy item;
            foreach (string detailId in recipeDetailsToList)
            {
                detail = detailsRepository.Get(detailId);
                // The note is the localized RecipeNote text filled with the recipe name, the
                // detail quantity and the product's unit text, plus the detail's own note on a new
                // line when it has one.
                note = string.Format(Views.Resources.TextUI.TextUI.RecipeNote, repository.Get(recipeId).Name, detail.Quantity.ToString(), productsRepository.Get(detail.ProductId).ShortStringQuantityUnit());
                if (!string.IsNullOrEmpty(detail.Note))
                    note = string.Format("{0}\r\n{1}", note, detail.Note);

                item = toBuyRepository.FindByProductAndRecipeAndMarket(detail.ProductId, recipeId, marketId);
                // An existing entry gains the quantity and gets the new note above its old one;
                // e.g. an entry of 2 plus a detail of 1.5 becomes 3.5.
                if (item != null)
                {
                    item.Quantity += detail.Quantity;
                    item.Note = string.Format("{0}\r\n{1}", note, item.Note);
                    toBuyRepository.Update(item);

                }
                else
                {
                    toBuyRepository.Create(
                        new ProductToBuy() { Note = note, ProductId = detail.ProductId, RecipeId = recipeId, MarketId = marketId, Quantity = detail.Quantity }
                    );

                }
            }
            toBuyRepository.CommitTransaction();
        }

        public override void Delete(string entityId)
        {            
            detailsRepository.StartTransaction();
            // Details are copied into a list first so deletions do not change the sequence being
            // walked.
            List<RecipeDetail> details = new List<RecipeDetail>(detailsRepository.FindByRecipeId(entityId));
            for (int i = 0; i < details.Count; i++)
            {
                detailsRepository.Delete(details[i]);
            }
            detailsRepository.CommitTransaction();
            repository.Delete(entityId);
        }

        public IEnumerable<RecipeEx> All()
        {
            List<RecipeEx> recipesList = new List<RecipeEx>();
            foreach (Recipe recipe in repository.GetAll())
            {
                //Miramos si la receta está en la lista
                int productsInList = toBuyRepository.FindByRecipeAndMarket(recipe.Id, ApplicationRoot.ActualMarket.Id).Count(); //Buscamos lo productos de la receta en la lista
                recipesList.Add(new RecipeEx(recipe) { IsInList = productsInList != 0 });
            }
            return recipesList;
        }
    }
}
