/*
 * Exercises starting, demo data, saving, backup, mail and import by driving the program's own
 * splash, sync and import screens through Ui, then reading the repositories, files and zips they
 * leave. Start shows the splash with an optional file path. MakeBackup builds a known state and
 * writes the dated backup that several tests read back at the path Backup computes. Saves can
 * still be pending, so tests call CarroThreads.WaitToEnd, or wait on a screen, before they inspect
 * files.
 */
using System;
using System.IO;
using System.Linq;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Repositories;
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.Resources.DemoData;
using CarroDeLaCompra.Views.Resources.TextUI;
using CarroDeLaCompra.Views.Sync;
using Ionic.Zip;
using Microsoft.WindowsMobile.PocketOutlook;
using Xunit;

namespace CarroDeLaCompra.Tests
{
    /// <summary>
    /// Start, demo data, saving, backup, mail and import, through the program's own classes.
    /// </summary>
    public class SyncJobsTests
    {
        private static readonly string SyncFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "MiCarritoSync");

        private static string Backup
        {
            // The name carries today's date as yyyyMMdd, so a backup written and read back within
            // one test resolves to the same path.
            get { return Path.Combine(SyncFolder, string.Format("MiCarritoSync_{0}.lts", DateTime.Today.ToString("yyyyMMdd"))); }
        }

        private static void Start(string file)
        {
            // An empty string starts the program normally; a path starts it with that file, and
            // the splash then asks whether to synchronize from it.
            Ui.Do(() => new SplashView(file).Show());
        }

        /// <summary>
        /// The demo data with the pen on the list at 1.75 in the first shop, backed up from the sync
        /// screen as a user does it.
        /// </summary>
        private static void MakeBackup()
        {
            Ui.Demo();
            // 1.75 differs from the pen's demo price of 2.5, so a restored backup can be told
            // apart from fresh demo data.
            Ui.Do(() => Ui.Get<IProductsToBuyLogic>().Create(Ui.ProductId(DemoData.Product11), ApplicationRoot.ActualMarket.Id, null, 2, 1.75, null));
            // Pending saves must finish before the backup, or the zip could miss this change.
            Repositories.CarroThreads.WaitToEnd();
            var sync = Ui.Open<ISyncView>();
            // skip 1 taps the second row titled File, and the tap is started without waiting
            // because it opens the confirmation answered next.
            Ui.Tap(sync, TextUI.File, 20, 1, true);
            Ui.Answer(TextUI.SynchronizeEndQuestion, TextUI.Accept);
        }

        [Fact]
        public void J1_J2_TheDemoIsOfferedOnEmptyDataAndPricedInTheDefaultShop()
        {
            Ui.Reset();
            Start(string.Empty);
            Ui.Answer(TextUI.DemoQuery, TextUI.Yes);
            Ui.Shown<IProductsToBuyView>();
            // The demo gives 4 categories, 12 products and as many product-shop links as products,
            // with the pen at 2.5 in the default shop.
            Assert.Equal(4, Ui.Get<ICategoriesRepository>().Count);
            Assert.Equal(12, Ui.Get<IProductsRepository>().Count);
            var pen = Ui.Get<IProductsToBuyLogic>().ProductMarket(Ui.ProductId(DemoData.Product11), ApplicationRoot.ActualMarket.Id);
            Assert.Equal(2.5, pen.Price);
            Assert.Equal(12, Ui.Get<IProductsMarketRepository>().Count);
        }

        [Fact]
        public void J3_ChangesAreThereAfterARestart()
        {
            Ui.Demo();
            Ui.Do(() => Ui.Get<IProductsToBuyLogic>().AddProduct(new[] { Ui.ProductId(DemoData.Product11) }, ApplicationRoot.ActualMarket.Id));
            Ui.Do(() => Ui.Get<IMarketsLogic>().Create("Corner shop", null));
            // Restart keeps the saved files and rebuilds the container, so the list entry and both
            // shops must come back from disk.
            Ui.Restart();
            Start(string.Empty);
            var list = Ui.Shown<IProductsToBuyView>();
            Assert.Contains(DemoData.Product11, Ui.Rows(list));
            Assert.Equal(2, Ui.Get<IMarketsLogic>().All().Count());
            Assert.True(File.Exists(Path.Combine(MemoryRepositoryBase<Product>.CurrentDataDirectory, "ProductToBuy.xml")));

            // A save cut off halfway leaves a file that cannot be read: it is kept aside, not
            // overwritten by the next change.
            string products = Path.Combine(MemoryRepositoryBase<Product>.CurrentDataDirectory, "Product.xml");
            // Only the first 2000 bytes are written back, leaving Product.xml cut off.
            byte[] cut = File.ReadAllBytes(products).Take(2000).ToArray();
            File.WriteAllBytes(products, cut);
            Ui.Restart();
            Ui.Do(() => Ui.Get<IProductsLogic>().Create("Bread", QuantityUnit.Unit, null));
            CarroThreads.WaitToEnd();
            // The next product save left the cut bytes untouched in Product.xml.bad.
            Assert.Equal(cut, File.ReadAllBytes(products + ".bad"));
        }

        [Fact]
        public void J44_TheBackupZipsTheDataFilesIntoTheSyncFolder()
        {
            MakeBackup();
            using (var zip = ZipFile.Read(Backup))
            {
                Assert.Contains("ProductToBuy.xml", zip.EntryFileNames);
                Assert.Contains("Product.xml", zip.EntryFileNames);
            }
        }

        [Fact]
        public void J45_MailingTheBackupComposesAMessageWithItAttached()
        {
            // Two accounts separated by a semicolon; the sync screen then offers the second one as
            // a row to tap.
            Environment.SetEnvironmentVariable("CARRO_MAIL_ACCOUNTS", "me@example.org;work@example.org");
            Ui.Demo();
            // Clearing the outbox first means the single file found below is the message this test
            // composed.
            if (Directory.Exists(MessagingApplication.OutboxDirectory))
                Directory.Delete(MessagingApplication.OutboxDirectory, true);
            var sync = Ui.Open<ISyncView>();
            Ui.Tap(sync, "work@example.org");

            Ui.WaitFor(() => Directory.Exists(MessagingApplication.OutboxDirectory) && Directory.GetFiles(MessagingApplication.OutboxDirectory).Length == 1, "a message in the outbox");
            string message = File.ReadAllText(Directory.GetFiles(MessagingApplication.OutboxDirectory)[0]);
            Assert.Contains("Account: work@example.org", message);
            Assert.Contains("Attachments: " + Backup, message);
            // Mailing also wrote the backup, at the dated path named in the attachment line.
            Assert.True(File.Exists(Backup));
        }

        [Fact]
        public void J46_RestoringABackupFromTheSyncScreenKeepsOneLinkAtTheBackedUpPrice()
        {
            MakeBackup();
            // Reset removes the data the backup came from, leaving only the zip; the integrity
            // check then runs on empty data.
            Ui.Reset();
            Ui.Do(() => ApplicationRoot.CheckRepositoryIntegrity());
            var import = Ui.Open<IImportView>();
            Ui.Tap(import, Path.GetFileName(Backup));

            var list = Ui.Shown<IProductsToBuyView>();
            Assert.Contains(DemoData.Product11, Ui.Rows(list));
            // One market after the import shows the restore replaced the data instead of adding a
            // second shop.
            Assert.Single(Ui.Get<IMarketsLogic>().All());
            string pen = Ui.ProductId(DemoData.Product11);
            var links = Ui.Get<IProductsMarketRepository>().FindByProduct(pen).ToList();
            Assert.Single(links);
            // One link, at the backed-up 1.75 rather than the demo's 2.5.
            Assert.Equal(1.75, links[0].Price);
        }

        [Fact]
        public void J1_J46_StartingWithABackupAfterTheDemoWasDeclinedRestoresIt()
        {
            MakeBackup();
            Ui.Reset();
            Start(string.Empty);
            Ui.Answer(TextUI.DemoQuery, TextUI.No);
            Ui.Shown<IProductsToBuyView>();
            Ui.Restart();

            // Starting with the backup path makes the splash ask to synchronize; answering yes
            // restores it over the empty data.
            Start(Backup);
            Ui.Answer(TextUI.SynchronizeQuestion, TextUI.Yes);
            var list = Ui.Shown<IProductsToBuyView>();
            Assert.Contains(DemoData.Product11, Ui.Rows(list));
            Assert.Single(Ui.Get<IMarketsLogic>().All());
            Assert.Equal(12, Ui.Get<IProductsMarketRepository>().Count);
        }

        [Fact]
        public void J47_ATextFileImportsProductsIntoNamedCategories()
        {
            Ui.Demo();
            Directory.CreateDirectory(SyncFolder);
            string file = Path.Combine(SyncFolder, "groceries.txt");
            // Each line is a product name, optionally followed by a comma and a category.
            File.WriteAllLines(file, new[] { "Flour, Bakery", "Pen (#300), Candy", "Soap" });
            try
            {
                var sync = Ui.Open<ISyncView>();
                Ui.Tap(sync, TextUI.TxtFile, opensMessageBox: true);
                Ui.Answer(TextUI.ImportTxtFileQuestion, TextUI.Accept);
                var files = Ui.Shown<IImportCsvsView>();
                Ui.Tap(files, "groceries.txt");
                var preview = Ui.Shown<IImportCsvView>();
                // Tapping Soap's switch unticks it, so the import skips that line.
                Ui.Tap(preview, "Soap", -20);
                Ui.Menu(preview, TextUI.Import);

                Ui.Shown<IProductsToBuyView>();
                var products = Ui.Get<IProductsRepository>();
                var categories = Ui.Get<ICategoriesRepository>();
                Assert.Equal(categories.GetByName("Bakery").Id, products.GetByName("Flour").CategoryId);
                // The existing demo product keeps its demo category and gets no second link,
                // whatever category its line names.
                Assert.Equal(categories.GetByName(DemoData.Category4).Id, products.GetByName(DemoData.Product11).CategoryId);
                Assert.Null(products.GetByName("Soap"));
                Assert.Single(Ui.Get<IProductsMarketRepository>().FindByProduct(products.GetByName(DemoData.Product11).Id));
                Assert.Single(Ui.Get<IProductsMarketRepository>().FindByProduct(products.GetByName("Flour").Id));
            }
            finally
            {
                // Deleting the text file even when the test fails keeps it out of later tests'
                // sync folder.
                File.Delete(file);
            }
        }
    }
}
