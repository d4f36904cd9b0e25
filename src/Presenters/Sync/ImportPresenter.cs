/*
 * Lists sync archives (.lts) and restores the whole data set from one of them. SyncFiles gathers
 * archives from the user's Documents folder and its MiCarritoSync subfolder and gives the list to
 * the view. ImportData extracts the chosen zip into a tmp folder beside the repository data,
 * skipping unsafe entry names. It then has each of the nine repositories import from that folder,
 * deletes the folder, flags products on all markets for reprocessing and runs the repository
 * integrity check. The remaining methods only hand navigation to Navigator.
 */
#region

using System.Collections.Generic;
using System.IO;
using CarroDeLaCompra.Repositories;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.Sync;
using Ionic.Zip;

#endregion

namespace CarroDeLaCompra.Presenters.Sync
{
    public class ImportPresenter : PresenterBase
    {
        private IImportView view;
        private IProductsRepository productsRepository;
        private IProductsToBuyRepository productsToBuyRepository;
        private IProductsToPayRepository productsToPayRepository;
        private ICategoriesRepository categoriesRepository;
        private IRecipesRepository recipeRepository;
        private IRecipeDetailsRepository recipeDetailsRepository;
        private IProductsStatisticRepository productsStatisticRepository;
        private IMarketsRepository marketsRepository;
        private IProductsMarketRepository productsMarketRepository;

        public ImportPresenter(IImportView view, IProductsToBuyRepository productsToBuyRepository,
            IProductsRepository productsRepository,
            ICategoriesRepository categoriesRepository,
            IRecipesRepository recipeRepository,
            IProductsStatisticRepository productsStatisticRepository,
            IProductsToPayRepository productsToPayRepository,
            IRecipeDetailsRepository recipeDetailsRepository,
            IMarketsRepository marketDetailsRepository,
            IProductsMarketRepository productsMarketRepository)
        {
            this.view = view;
            this.productsToBuyRepository = productsToBuyRepository;
            this.productsRepository = productsRepository;
            this.categoriesRepository = categoriesRepository;
            this.recipeRepository = recipeRepository;
            this.productsStatisticRepository = productsStatisticRepository;
            this.productsToPayRepository = productsToPayRepository;
            this.recipeDetailsRepository = recipeDetailsRepository;
            this.marketsRepository = marketDetailsRepository;
            this.productsMarketRepository = productsMarketRepository;
        }

        #region Events

        public void SyncFiles()
        {
            List<string> filesList = new List<string>();
            // Each folder is checked for existence before listing, so a missing Documents or sync
            // folder simply contributes nothing.
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            if (Directory.Exists(path))
            {
                filesList.AddRange(Directory.GetFiles(path, "*.lts"));
            }

            if (Directory.Exists(Path.Combine(path, "MiCarritoSync")))
            {
                filesList.AddRange(Directory.GetFiles(Path.Combine(path, "MiCarritoSync"), "*.lts"));
            }
            // After Reverse, files from the sync subfolder come first and the Documents files
            // follow, each group in reverse of the order GetFiles returned them.
            filesList.Reverse();
            view.SetSyncFiles(filesList);
        }

        public void ImportData(string filePath)
        {
            // Files are extracted into a "tmp" folder under the repositories' CurrentDirectory,
            // which is where ImportRepository reads them from.
            string tmpDir = Path.Combine(CarroDeLaCompra.Repositories.MemoryRepositoryBase<CarroDeLaCompra.Entities.Product>.CurrentDirectory, "tmp");
            using (ZipFile zip = ZipFile.Read(filePath))
            {
                foreach (ZipEntry e in zip)
                {
                    // Entries whose names are absolute or step upward with ".." are skipped, so
                    // extraction stays inside the tmp folder.
                    if (!IsRelativeEntryName(e.FileName)) continue;
                    // OverwriteSilently replaces any files left in the folder by an earlier import
                    // instead of failing on them.
                    e.Extract(tmpDir, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            // This runs before the markets import, so a lone market with no product links is
            // removed before the imported markets load.
            CheckIfEmpty();
            productsToBuyRepository.ImportRepository(tmpDir);
            productsRepository.ImportRepository(tmpDir);
            categoriesRepository.ImportRepository(tmpDir);
            recipeRepository.ImportRepository(tmpDir);
            recipeDetailsRepository.ImportRepository(tmpDir);
            productsToPayRepository.ImportRepository(tmpDir);
            productsStatisticRepository.ImportRepository(tmpDir);
            marketsRepository.ImportRepository(tmpDir);
            productsMarketRepository.ImportRepository(tmpDir);
            // The recursive delete runs only if every import above completed without throwing.
            System.IO.Directory.Delete(tmpDir, true);
            // Reprocessing and the integrity check run after all repositories hold the imported
            // data.
            MarkProductsToReprocess();
            ApplicationRoot.CheckRepositoryIntegrity();
        }

        /// <summary>
        /// "data/products.xml" passes. "../x", "a\..\b" (both separators are split), rooted paths,
        /// and null or empty names are rejected.
        /// </summary>
        private static bool IsRelativeEntryName(string entryName)
        {
            if (string.IsNullOrEmpty(entryName) || Path.IsPathRooted(entryName)) return false;
            foreach (string part in entryName.Split('/', '\\'))
            {
                if (part == "..") return false;
            }
            return true;
        }

        /// <summary>
        /// Productos en todos los supermercados tienen que ser reprocesados otra vez (Migrados).
        /// </summary>
        private void MarkProductsToReprocess()
        {
            productsRepository.StartTransaction();
            // GetAll is copied to a list before the loop because entities are updated while
            // iterating.
            foreach (Entities.Product p in new List<Entities.Product>(productsRepository.GetAll()))
            {
                // Only products flagged OnAllMarkets are reset; all others keep their IsMigrated
                // value.
                if (p.OnAllMarkets)
                {
                    p.IsMigrated = false;
                    productsRepository.Update(p);
                }
            }
            productsRepository.CommitTransaction();
        }

        /// <summary>
        /// When no supermarkets defined exist yet, the standard is deleted
        /// </summary>
        private void CheckIfEmpty()
        {
            // Only when there are no product-market links and exactly one market does that single
            // market get removed before the imported markets arrive.
            if (this.productsMarketRepository.Count == 0 && this.marketsRepository.Count == 1)
            {
                // With exactly one market, the first element of GetAll is that market.
                this.marketsRepository.Delete(new List<Entities.Market>(this.marketsRepository.GetAll())[0]);
            }
        }

        public void ShowProductTuBuyView()
        {
            Navigator.Current.Navigate<IProductsToBuyView>();
        }

        public void ShowBack()
        {
            Navigator.Current.GoBack();
        }

        #endregion Events
    }
}
