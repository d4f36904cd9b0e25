/*
 * Builds the application's dependency-injection container and registers every screen,
 * business-logic service and repository in it. Each view interface maps to a concrete view whose
 * Presenter is attached after creation, each presenter to the logic interfaces or repositories it
 * uses, each logic interface to the repositories it spans, and each repository interface to an
 * in-memory implementation. The static constructor fills the container before any member of
 * ApplicationRoot is first used, so a caller can resolve a view interface and get it back already
 * linked to its presenter. Registration only stores factory lambdas, so dependencies are built
 * when first requested. The class also holds a shared Market and flag, and a helper that runs an
 * integrity check over four repositories.
 */
using Microsoft.Practices.Mobile.ContainerModel;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Presenters;
using CarroDeLaCompra.Presenters.Categories;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Presenters.ProductsToBuy;
using CarroDeLaCompra.Presenters.ProductsToPay;
using CarroDeLaCompra.Presenters.Recipes;
using CarroDeLaCompra.Presenters.Sync;
using CarroDeLaCompra.Repositories;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.ProductsToPay;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.Recipes;
using CarroDeLaCompra.Views.Sync;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra
{
    /// <summary>
    /// Static, so the process has one container reached through this class, and the object graph it
    /// can build is described entirely by the registration methods below.
    /// </summary>
    public static class ApplicationRoot
    {
        /// <summary>
        /// The setter is internal, so code in this assembly can replace the container. A
        /// replacement starts with none of the registrations Initialize makes, because those were
        /// made on the instance created in the static constructor.
        /// </summary>
        public static Container Container { get; internal set; }
        /// <summary>
        /// Process-wide flag that nothing in this class reads or writes. It holds the default false
        /// until some caller assigns it, and every reader sees the last value written.
        /// </summary>
        public static bool AllMarkets { get; set; }
        /// <summary>
        /// Process-wide current Market, shared by every screen that reads it. It is null until
        /// something assigns it, because this class never sets it.
        /// </summary>
        public static Market ActualMarket { get; set; }

        /// <summary>
        /// The runtime runs a static constructor once, before the first access to any member. So
        /// Container is created and fully registered before the first Resolve made through
        /// ApplicationRoot.
        /// </summary>
        static ApplicationRoot()
        {
            // Must come before Initialize, since every Register* method writes into this static
            // property and would hit a null container otherwise.
            Container = new Container();
            Initialize();
        }

        /// <summary>
        /// Registration only stores lambdas; none of them runs until a Resolve asks for its type.
        /// This is why RegisterLogic and the view groups can name repositories that
        /// RegisterRepositories adds later in this sequence. All registrations still have to be
        /// finished before anything is resolved.
        /// </summary>
        private static void Initialize()
        {
            // The view/presenter groups come first. Their presenters resolve logic interfaces that
            // are registered afterwards, which works because nothing is resolved during
            // Initialize.
            RegisterProductsToBuy();
            RegisterProductsToPay();
            RegisterCategories();
            RegisterProducts();
            RegisterRecipes();
            RegisterSync();
            RegisterMarkets();
            // Logic services wrap the repositories. Most presenters go through these interfaces
            // rather than touching repositories directly.
            RegisterLogic();
            // Registered last, yet every earlier factory that resolves a repository still finds
            // it, because those factories run only when something is resolved.
            RegisterRepositories();
            // Registered without a type argument, so it is keyed by the concrete DemoPresenter and
            // must be resolved by that class. It has no view and takes the product and category
            // repositories directly, skipping the logic layer.
            Container.Register(c => new DemoPresenter(c.Resolve<IProductsRepository>(),
                c.Resolve<ICategoriesRepository>()));
        }

        /// <summary>
        /// Resolves four of the nine registered repositories (products, markets, products-market
        /// and categories) and hands them to RepositoryIntegrity. Calling this is itself a first
        /// access, so it can trigger the static constructor. Nothing here catches exceptions, so
        /// any thrown by Check reach the caller.
        /// </summary>
        public static void CheckRepositoryIntegrity()
        {
            // Argument order has to match the RepositoryIntegrity constructor. Each argument is
            // resolved by its interface, so changing which implementation is registered in
            // RegisterRepositories changes what gets checked.
            RepositoryIntegrity ri = new RepositoryIntegrity(
                Container.Resolve<IProductsRepository>(),
                Container.Resolve<IMarketsRepository>(),
                Container.Resolve<IProductsMarketRepository>(),
                Container.Resolve<ICategoriesRepository>());
            ri.Check();
        }

        /// <summary>
        /// Each logic service is registered under its interface with an explicit type argument.
        /// Without it, C# would infer the concrete class (for example CategoriesLogic) as the key,
        /// and every presenter resolving ICategoriesLogic would fail to find it.
        /// </summary>
        static void RegisterLogic()
        {
            // Categories logic needs only the category and product repositories. It is the
            // narrowest logic service here.
            Container.Register<ICategoriesLogic>(c =>
                new CategoriesLogic(
                    c.Resolve<ICategoriesRepository>(),
                    c.Resolve<IProductsRepository>()
                )
            );
            // Product logic reaches eight repositories, more than any other logic service. It
            // spans the to-buy and to-pay lists, recipe details, statistics, markets and the
            // product-market links, so product operations here can affect all of them. Arguments
            // are positional and must follow the ProductsLogic constructor order.
            Container.Register<IProductsLogic>(c =>
                new ProductsLogic(
                    c.Resolve<IProductsRepository>(),
                    c.Resolve<ICategoriesRepository>(),
                    c.Resolve<IProductsStatisticRepository>(),
                    c.Resolve<IProductsToBuyRepository>(),
                    c.Resolve<IProductsToPayRepository>(),
                    c.Resolve<IRecipeDetailsRepository>(),
                    c.Resolve<IMarketsRepository>(),
                    c.Resolve<IProductsMarketRepository>()
                )
            );
            // To-buy logic takes six repositories. It includes recipes but not statistics, recipe
            // details or the to-pay list.
            Container.Register<IProductsToBuyLogic>(c =>
                new ProductsToBuyLogic(
                    c.Resolve<IProductsToBuyRepository>(),
                    c.Resolve<IProductsRepository>(),
                    c.Resolve<ICategoriesRepository>(),
                    c.Resolve<IRecipesRepository>(),
                    c.Resolve<IMarketsRepository>(),
                    c.Resolve<IProductsMarketRepository>()
                )
            );
            // Differs from the to-buy logic by replacing the to-buy repository with the to-pay one
            // and adding the statistics repository. Its other five dependencies are the same.
            Container.Register<IProductsToPayLogic>(c =>
                new ProductsToPayLogic(
                    c.Resolve<IProductsToPayRepository>(),
                    c.Resolve<IProductsRepository>(),
                    c.Resolve<ICategoriesRepository>(),
                    c.Resolve<IRecipesRepository>(),
                    c.Resolve<IProductsStatisticRepository>(),
                    c.Resolve<IMarketsRepository>(),
                    c.Resolve<IProductsMarketRepository>()
                )
            );
            // Recipe logic needs the to-buy repository and product-market links but not the to-pay
            // list. Recipe operations can therefore touch the to-buy list.
            Container.Register<IRecipesLogic>(c =>
                new RecipesLogic(
                    c.Resolve<IRecipesRepository>(),
                    c.Resolve<IRecipeDetailsRepository>(),
                    c.Resolve<IProductsRepository>(),
                    c.Resolve<IProductsToBuyRepository>(),
                    c.Resolve<IProductsMarketRepository>()
                )
            );
            // Markets logic spans the market repository, product-market links, products and both
            // shopping lists.
            Container.Register<IMarketsLogic>(c =>
                new MarketsLogic(
                    c.Resolve<IMarketsRepository>(),
                    c.Resolve<IProductsMarketRepository>(),
                    c.Resolve<IProductsRepository>(),
                    c.Resolve<IProductsToBuyRepository>(),
                    c.Resolve<IProductsToPayRepository>()
                )
            );

        }

        /// <summary>
        /// Registers four view/presenter pairs for sync and import screens. Unlike most other
        /// groups, two of the import presenters take repositories directly instead of logic
        /// services.
        /// </summary>
        static void RegisterSync()
        {
            #region ISyncView

            // The view factory builds a bare view, and the InitializedBy callback then attaches
            // its presenter once the view exists. Building the presenter inside the view lambda
            // would recurse, because the SyncPresenter factory itself resolves ISyncView before
            // any view had been produced. Every pair in this class repeats this two-step pattern.
            Container.Register<ISyncView>(c => new SyncView()).InitializedBy((c, v) =>
                    {
                        // Resolved by concrete class because the presenter registration below has
                        // no type argument and is therefore keyed by SyncPresenter itself.
                        v.Presenter = c.Resolve<SyncPresenter>();
                    }
                );

            // Type inference makes SyncPresenter the registration key. The presenter receives the
            // view through ISyncView, which is the other half of the link the initializer above
            // sets up.
            Container.Register(c => new SyncPresenter(c.Resolve<ISyncView>()));

            #endregion ISyncView

            #region IImportView

            // Same two-step pattern: a bare ImportView is created, then ImportPresenter is
            // resolved and assigned to it.
            Container.Register<IImportView>(c => new ImportView()).InitializedBy((c, v) =>
                {
                    v.Presenter = c.Resolve<ImportPresenter>();
                }
            );

            // Takes all nine repository interfaces and no logic service, so import bypasses the
            // logic layer. Any rule enforced only inside a logic class is not applied on this
            // path. Argument order must match the ImportPresenter constructor.
            Container.Register(c => new ImportPresenter(
                    c.Resolve<IImportView>(),
                    c.Resolve<IProductsToBuyRepository>(),
                    c.Resolve<IProductsRepository>(),
                    c.Resolve<ICategoriesRepository>(),
                    c.Resolve<IRecipesRepository>(),
                    c.Resolve<IProductsStatisticRepository>(),
                    c.Resolve<IProductsToPayRepository>(),
                    c.Resolve<IRecipeDetailsRepository>(),
                    c.Resolve<IMarketsRepository>(),
                    c.Resolve<IProductsMarketRepository>()

                )
            );

            #endregion IImportView

            #region IImportCsvsView

            // Same view-then-presenter pattern for the CSV-list screen.
            Container.Register<IImportCsvsView>(c => new ImportCsvsView()).InitializedBy((c, v) =>
                {
                    v.Presenter = c.Resolve<ImportCsvsPresenter>();
                }
            );

            // This presenter depends on nothing but its view, so resolving it pulls in no logic
            // services or repositories.
            Container.Register(c => new ImportCsvsPresenter(
                    c.Resolve<IImportCsvsView>()
                )
            );

            #endregion IImportCsvsView

            #region IImportCsvView

            Container.Register<IImportCsvView>(c => new ImportCsvView()).InitializedBy((c, v) =>
                {
                    v.Presenter = c.Resolve<ImportCsvPresenter>();
                }
            );

            // The single-CSV import presenter reads and writes the product and category
            // repositories directly, without going through a logic service.
            Container.Register(c => new ImportCsvPresenter(
                    c.Resolve<IImportCsvView>(),
                    c.Resolve<IProductsRepository>(),
                    c.Resolve<ICategoriesRepository>()
                )
            );

            #endregion IImportCsvView
        }

        /// <summary>
        /// Registers ten market view/presenter pairs. Every presenter in this group depends on
        /// IMarketsLogic, and some also take product or list logic.
        /// </summary>
        static void RegisterMarkets()
        {
            #region IMarketsView

            // The market list view is created bare and gets its presenter in the initializer,
            // following the same pattern as every other pair.
            Container.Register<IMarketsView>(c => new MarketsView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<MarketsPresenter>();
            }
                );

            // The presenter gets back the view through IMarketsView plus the markets logic, which
            // is all it needs for the list screen.
            Container.Register(c => new MarketsPresenter(
                    c.Resolve<IMarketsView>(),
                    c.Resolve<IMarketsLogic>()
                )
            );

            #endregion IMarketsView

            #region IDeleteMarketsView

            Container.Register<IDeleteMarketsView>(c => new DeleteMarketsView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<DeleteMarketsPresenter>();
            }
                );

            Container.Register(c => new DeleteMarketsPresenter(
                    c.Resolve<IDeleteMarketsView>(),
                    c.Resolve<IMarketsLogic>()
                )
            );

            #endregion IDeleteMarketsView

            #region IMarketsProductView

            Container.Register<IMarketsProductView>(c => new MarketsProductView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<MarketsProductPresenter>();
            }
                );

            // Besides markets logic, this presenter takes both the to-buy and to-pay logic. Its
            // screen is the only one in this group that reaches both shopping lists.
            Container.Register(c => new MarketsProductPresenter(
                    c.Resolve<IMarketsProductView>(),
                    c.Resolve<IMarketsLogic>(),
                    c.Resolve<IProductsToBuyLogic>(),
                    c.Resolve<IProductsToPayLogic>()
                )
            );

            #endregion IMarketsProductView

            #region IMarketsToBuyView

            // Same pattern for the market-to-buy screen. Only the markets logic is needed here,
            // not the to-buy logic.
            Container.Register<IMarketsToBuyView>(c => new MarketsToBuyView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<MarketsToBuyPresenter>();
            }
                );

            Container.Register(c => new MarketsToBuyPresenter(
                    c.Resolve<IMarketsToBuyView>(),
                    c.Resolve<IMarketsLogic>()
                )
            );

            #endregion IMarketsToBuyView

            #region IMarketsToPayView

            Container.Register<IMarketsToPayView>(c => new MarketsToPayView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<MarketsToPayPresenter>();
            }
                );

            Container.Register(c => new MarketsToPayPresenter(
                    c.Resolve<IMarketsToPayView>(),
                    c.Resolve<IMarketsLogic>()
                )
            );

            #endregion IMarketsToPayView

            #region IMarketsToProductView

            Container.Register<IMarketsToProductView>(c => new MarketsToProductView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<MarketsToProductPresenter>();
            }
                );

            Container.Register(c => new MarketsToProductPresenter(
                    c.Resolve<IMarketsToProductView>(),
                    c.Resolve<IMarketsLogic>()
                )
            );

            #endregion IMarketsToProductView


            #region IAddMarketView

            Container.Register<IAddMarketView>(c => new AddMarketView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<AddMarketPresenter>();
            }
                );

            // Argument order here is logic first, view second, the reverse of the other
            // presenters. Any change must follow the AddMarketPresenter constructor, not the
            // surrounding pattern.
            Container.Register(c => new AddMarketPresenter(
                    c.Resolve<IMarketsLogic>(),
                    c.Resolve<IAddMarketView>()
                )
            );
            #endregion IAddMarketView

            #region IEditMarketView

            Container.Register<IEditMarketView>(c => new EditMarketView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<EditMarketPresenter>();
            }
                );

            // Editing a market also needs product logic in addition to markets logic.
            Container.Register(c => new EditMarketPresenter(
                    c.Resolve<IEditMarketView>(),
                    c.Resolve<IMarketsLogic>(),
                    c.Resolve<IProductsLogic>()
                )
            );

            #endregion IEditMarketView


            #region IOrderMarketsView

            // Same pattern for the market-ordering screen, which needs only markets logic.
            Container.Register<IOrderMarketsView>(c => new OrderMarketsView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<OrderMarketsPresenter>();
            }
                );

            Container.Register(c => new OrderMarketsPresenter(
                    c.Resolve<IOrderMarketsView>(),
                    c.Resolve<IMarketsLogic>()
                )
            );

            #endregion IOrderMarketsView


            #region IProductToBuyChangeMarketView

            // Although it concerns a to-buy item, this pair is registered with the markets group.
            Container.Register<IProductToBuyChangeMarketView>(c => new ProductToBuyChangeMarketView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<ProductToBuyChangeMarketPresenter>();
            }
                );

            // Its presenter combines markets logic with to-buy logic.
            Container.Register(c => new ProductToBuyChangeMarketPresenter(
                    c.Resolve<IProductToBuyChangeMarketView>(),
                    c.Resolve<IMarketsLogic>(),
                    c.Resolve<IProductsToBuyLogic>()
                )
            );

            #endregion IProductToBuyChangeMarketView

        }

        /// <summary>
        /// Registers five view/presenter pairs for the to-pay list. Every presenter in this group
        /// takes IProductsToPayLogic, and some also take product or to-buy logic.
        /// </summary>
        static void RegisterProductsToPay()
        {
            #region IProductsToPayView

            Container.Register<IProductsToPayView>(c => new ProductsToPayView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<ProductsToPayPresenter>();
            }
                );

            // The list presenter needs only its view and the to-pay logic.
            Container.Register(c => new ProductsToPayPresenter(
                                        c.Resolve<IProductsToPayView>(),
                                        c.Resolve<IProductsToPayLogic>()
                                      )
            );

            #endregion IProductsToPayView

            #region IDeleteProductsToPayView

            Container.Register<IDeleteProductsToPayView>(c => new DeleteProductsToPayView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<DeleteProductsToPayPresenter>();
            }
                );

            // The delete screen for the to-pay list likewise needs only its view and the to-pay
            // logic.
            Container.Register(c => new DeleteProductsToPayPresenter(
                                        c.Resolve<IDeleteProductsToPayView>(),
                                        c.Resolve<IProductsToPayLogic>()
                                      )
            );

            #endregion IDeleteProductsToPayView

            #region IProductToPayView

            Container.Register<IProductToPayView>(c => new ProductToPayView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<ProductToPayPresenter>();
            }
                );

            // The single-item to-pay presenter also takes product logic and to-buy logic, so it
            // can work across both lists from this screen.
            Container.Register(c => new ProductToPayPresenter(
                                        c.Resolve<IProductToPayView>(),
                                        c.Resolve<IProductsToPayLogic>(),
                                        c.Resolve<IProductsLogic>(),
                                        c.Resolve<IProductsToBuyLogic>()
                                      )
            );

            #endregion IProductToPayView

            #region IAddProductToPayView

            Container.Register<IAddProductToPayView>(c => new AddProductToPayView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<AddProductToPayPresenter>();
            }
                );

            // Adding and editing a to-pay item both need product logic next to the to-pay logic,
            // to work with the underlying product.
            Container.Register(c => new AddProductToPayPresenter(
                                        c.Resolve<IAddProductToPayView>(),
                                        c.Resolve<IProductsToPayLogic>(),
                                        c.Resolve<IProductsLogic>()
                                      )
            );

            #endregion IAddProductToPayView

            #region IEditProductToPayView

            Container.Register<IEditProductToPayView>(c => new EditProductToPayView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<EditProductToPayPresenter>();
            }
                );

            Container.Register(c => new EditProductToPayPresenter(
                                        c.Resolve<IEditProductToPayView>(),
                                        c.Resolve<IProductsToPayLogic>(),
                                        c.Resolve<IProductsLogic>()
                                      )
            );

            #endregion IEditProductToPayView
        }

        /// <summary>
        /// Registers six recipe view/presenter pairs. All of their presenters take IRecipesLogic,
        /// and the add-detail presenter also takes product logic.
        /// </summary>
        static void RegisterRecipes()
        {
            #region IAddRecipeDetailView

            Container.Register<IAddRecipeDetailView>(c => new AddRecipeDetailView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<AddRecipeDetailPresenter>();
            }
                );

            // Adding a recipe detail needs product logic as well as recipe logic.
            Container.Register(c => new AddRecipeDetailPresenter(
                                        c.Resolve<IAddRecipeDetailView>(),
                                        c.Resolve<IRecipesLogic>(),
                                        c.Resolve<IProductsLogic>()
                                      )
            );

            #endregion IAddRecipeDetailView

            #region IEditRecipeDetailView

            Container.Register<IEditRecipeDetailView>(c => new EditRecipeDetailView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<EditRecipeDetailPresenter>();
            }
                );

            // Editing a recipe detail needs only recipe logic, unlike adding one.
            Container.Register(c => new EditRecipeDetailPresenter(
                                        c.Resolve<IEditRecipeDetailView>(),
                                        c.Resolve<IRecipesLogic>()
                                      )
            );

            #endregion IEditRecipeDetailView

            #region IAddRecipeView

            // The view still gets its presenter through the initializer, but see the next
            // registration for how this pair differs.
            Container.Register<IAddRecipeView>(c => new AddRecipeView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<AddRecipePresenter>();
            }
                );

            // This presenter receives no view from the container. The view holds a reference to
            // the presenter, but the container gives the presenter no reference back to the view.
            Container.Register(c => new AddRecipePresenter(
                                        c.Resolve<IRecipesLogic>()
                                      )
            );

            #endregion IAddRecipeView

            #region IEditRecipeView

            Container.Register<IEditRecipeView>(c => new EditRecipeView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<EditRecipePresenter>();
            }
                );

            // The edit screen follows the usual two-way link: the presenter receives the view and
            // the recipe logic.
            Container.Register(c => new EditRecipePresenter(
                                        c.Resolve<IEditRecipeView>(),
                                        c.Resolve<IRecipesLogic>()
                                      )
            );

            #endregion IEditRecipeView

            #region IRecipesView

            Container.Register<IRecipesView>(c => new RecipesView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<RecipesPresenter>();
            }
                );

            // The recipe list and single-recipe presenters each take their view and the recipe
            // logic only.
            Container.Register(c => new RecipesPresenter(
                                        c.Resolve<IRecipesView>(),
                                        c.Resolve<IRecipesLogic>()
                                      )
            );

            #endregion IRecipesView

            #region IRecipeView

            Container.Register<IRecipeView>(c => new RecipeView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<RecipePresenter>();
            }
                );

            Container.Register(c => new RecipePresenter(
                                        c.Resolve<IRecipeView>(),
                                        c.Resolve<IRecipesLogic>()
                                      )
            );

            #endregion IRecipeView
        }

        /// <summary>
        /// Registers five view/presenter pairs for the to-buy list. Every presenter here takes
        /// IProductsToBuyLogic.
        /// </summary>
        static void RegisterProductsToBuy()
        {
            #region IProductsToBuyView

            Container.Register<IProductsToBuyView>(c => new ProductsToBuyView()).InitializedBy((c, v) =>
                {
                    v.Presenter = c.Resolve<ProductsToBuyPresenter>();
                }
            );

            // The list presenter needs only its view and the to-buy logic.
            Container.Register(c => new ProductsToBuyPresenter(
                                        c.Resolve<IProductsToBuyView>(),
                                        c.Resolve<IProductsToBuyLogic>()
                                      )
            );

            #endregion IProductsToBuyView

            #region IAddProductToBuyView

            Container.Register<IAddProductToBuyView>(c => new AddProductToBuyView()).InitializedBy((c, v) =>
                {
                    v.Presenter = c.Resolve<AddProductToBuyPresenter>();
                }
            );

            // Adding and editing a to-buy item each also take product logic, to work with the
            // underlying product.
            Container.Register(c => new AddProductToBuyPresenter(
                                            c.Resolve<IAddProductToBuyView>(),
                                            c.Resolve<IProductsToBuyLogic>(),
                                            c.Resolve<IProductsLogic>()
                                          )
            );

            #endregion IAddProductToBuyView

            #region IEditProductToBuyView

            Container.Register<IEditProductToBuyView>(c => new EditProductToBuyView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<EditProductToBuyPresenter>();
            }
                );

            Container.Register(c => new EditProductToBuyPresenter(
                                        c.Resolve<IEditProductToBuyView>(),
                                        c.Resolve<IProductsToBuyLogic>(),
                                        c.Resolve<IProductsLogic>()
                                      )
            );

            #endregion IEditProductToBuyView

            #region IDeleteProductsToBuyView

            Container.Register<IDeleteProductsToBuyView>(c => new DeleteProductsToBuyView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<DeleteProductsToBuyPresenter>();
            }
                );

            // Deletion needs nothing beyond the to-buy logic.
            Container.Register(c => new DeleteProductsToBuyPresenter(
                                        c.Resolve<IDeleteProductsToBuyView>(),
                                        c.Resolve<IProductsToBuyLogic>()
                                      )
            );

            #endregion IDeleteProductsToBuyView

            #region IProductToBuyView

            Container.Register<IProductToBuyView>(c => new ProductToBuyView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<ProductToBuyPresenter>();
            }
                );

            // The single-item to-buy presenter also takes product logic and to-pay logic. It is
            // the to-buy counterpart of the single-item to-pay presenter.
            Container.Register(c => new ProductToBuyPresenter(
                                        c.Resolve<IProductToBuyView>(),
                                        c.Resolve<IProductsToBuyLogic>(),
                                        c.Resolve<IProductsLogic>(),
                                        c.Resolve<IProductsToPayLogic>()
                                      )
            );

            #endregion IProductToBuyView
        }

        /// <summary>
        /// Registers nine product-related view/presenter pairs. Every presenter here depends on
        /// IProductsLogic, and each one adds whichever other logic services its screen crosses
        /// into.
        /// </summary>
        static void RegisterProducts()
        {
            #region IProductsView

            Container.Register<IProductsView>(c => new ProductsView()).InitializedBy((c, v) =>
                {
                    v.Presenter = c.Resolve<ProductsPresenter>();
                }
            );

            // The products presenter takes five logic services: products, to-buy, to-pay,
            // categories and markets. This is the widest set of any presenter registered here, and
            // argument order must follow its constructor.
            Container.Register(c => new ProductsPresenter(
                                        c.Resolve<IProductsView>(),
                                        c.Resolve<IProductsLogic>(),
                                        c.Resolve<IProductsToBuyLogic>(),
                                        c.Resolve<IProductsToPayLogic>(),
                                        c.Resolve<ICategoriesLogic>(),
                                        c.Resolve<IMarketsLogic>()
                                      )
            );

            #endregion IProductsView

            #region IAddProductView

            Container.Register<IAddProductView>(c => new AddProductView()).InitializedBy((c, v) =>
                {
                    v.Presenter = c.Resolve<AddProductPresenter>();
                }
            );

            // Adding a product needs only product logic.
            Container.Register(c => new AddProductPresenter(
                                        c.Resolve<IAddProductView>(),
                                        c.Resolve<IProductsLogic>()
                                      )
            );

            #endregion IAddProductView

            #region IEditProductView

            Container.Register<IEditProductView>(c => new EditProductView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<EditProductPresenter>();
            }
                );

            // Editing a product also takes markets logic, so the edit screen can reach market
            // data.
            Container.Register(c => new EditProductPresenter(
                    c.Resolve<IEditProductView>(),
                    c.Resolve<IProductsLogic>(),
                    c.Resolve<IMarketsLogic>()
                )
            );

            #endregion IEditProductView

            #region IProductsToCategoryView

            Container.Register<IProductsToCategoryView>(c => new ProductsToCategoryView()).InitializedBy((c, v) =>
                {
                    v.Presenter = c.Resolve<ProductsToCategoryPresenter>();
                }
            );

            // The category assignment screen combines product logic with category logic.
            Container.Register(c => new ProductsToCategoryPresenter(
                                        c.Resolve<IProductsToCategoryView>(),
                                        c.Resolve<IProductsLogic>(),
                                        c.Resolve<ICategoriesLogic>()
                                      )
            );

            #endregion IProductsToCategoryView

            #region IProductsToRecipeView

            Container.Register<IProductsToRecipeView>(c => new ProductsToRecipeView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<ProductsToRecipePresenter>();
            }
                );

            // The recipe assignment screen combines product logic with recipe logic.
            Container.Register(c => new ProductsToRecipePresenter(
                    c.Resolve<IProductsToRecipeView>(),
                    c.Resolve<IProductsLogic>(),
                    c.Resolve<IRecipesLogic>()
                )
            );

            #endregion IProductsToRecipeView

            #region IProductsToMarketView

            Container.Register<IProductsToMarketView>(c => new ProductsToMarketView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<ProductsToMarketPresenter>();
            }
                );

            // The market assignment screen combines product logic with markets logic.
            Container.Register(c => new ProductsToMarketPresenter(
                    c.Resolve<IProductsToMarketView>(),
                    c.Resolve<IProductsLogic>(),
                    c.Resolve<IMarketsLogic>()
                )
            );

            #endregion IProductsToMarketView

            #region IProductsSearchView

            Container.Register<IProductsSearchView>(c => new ProductsSearchView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<ProductsSearchPresenter>();
            }
                );

            // Search needs product logic plus both list logics, so results can be used with the
            // to-buy and to-pay lists.
            Container.Register(c => new ProductsSearchPresenter(
                                        c.Resolve<IProductsSearchView>(),
                                        c.Resolve<IProductsLogic>(),
                                        c.Resolve<IProductsToBuyLogic>(),
                                        c.Resolve<IProductsToPayLogic>()
                )
            );

            #endregion IProductsSearchView

            #region IAddProductToRecipeView

            Container.Register<IAddProductToRecipeView>(c => new AddProductToRecipeView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<AddProductToRecipePresenter>();
            }
                );

            // Despite its name, this presenter takes only product logic and no recipe logic.
            Container.Register(c => new AddProductToRecipePresenter(
                    c.Resolve<IAddProductToRecipeView>(),
                    c.Resolve<IProductsLogic>()
                )
            );

            #endregion IAddProductToRecipeView

            #region IOrderProductsView

            Container.Register<IOrderProductsView>(c => new OrderProductsView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<OrderProductsPresenter>();
            }
                );

            // Reordering products needs only product logic.
            Container.Register(c => new OrderProductsPresenter(
                    c.Resolve<IOrderProductsView>(),
                    c.Resolve<IProductsLogic>()
                )
            );

            #endregion IOrderProductsView
        }

        /// <summary>
        /// Registers six category view/presenter pairs. Each presenter takes ICategoriesLogic, and
        /// the search and edit presenters also take product logic.
        /// </summary>
        static void RegisterCategories()
        {
            #region ICategoriesView

            Container.Register<ICategoriesView>(c => new CategoriesView()).InitializedBy((c, v) =>
                {
                    v.Presenter = c.Resolve<CategoriesPresenter>();
                }
            );

            // The category list presenter needs only its view and the category logic.
            Container.Register(c => new CategoriesPresenter(
                                        c.Resolve<ICategoriesView>(),
                                        c.Resolve<ICategoriesLogic>()
                                      )
            );

            #endregion ICategoriesView

            #region ICategoriesSearchView

            Container.Register<ICategoriesSearchView>(c => new CategoriesSearchView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<CategoriesSearchPresenter>();
            }
                );

            // Category search also takes product logic, so it can reach the products belonging to
            // a category.
            Container.Register(c => new CategoriesSearchPresenter(
                    c.Resolve<ICategoriesSearchView>(),
                    c.Resolve<ICategoriesLogic>(),
                    c.Resolve<IProductsLogic>()
                )
            );

            #endregion ICategoriesSearchView

            #region IAddCategoryView

            Container.Register<IAddCategoryView>(c => new AddCategoryView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<AddCategoryPresenter>();
            }
                );

            // Like the add-recipe presenter, this one receives no view: only category logic is
            // passed in, so the link from the view to the presenter is one-way.
            Container.Register(c => new AddCategoryPresenter(
                    c.Resolve<ICategoriesLogic>()
                )
            );

            #endregion IAddCategoryView

            #region IEditCategoryView

            Container.Register<IEditCategoryView>(c => new EditCategoryView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<EditCategoryPresenter>();
            }
                );

            // Editing a category also takes product logic.
            Container.Register(c => new EditCategoryPresenter(
                    c.Resolve<IEditCategoryView>(),
                    c.Resolve<ICategoriesLogic>(),
                    c.Resolve<IProductsLogic>()
                )
            );

            #endregion IEditCategoryView

            #region IDeleteCategoriesView

            Container.Register<IDeleteCategoriesView>(c => new DeleteCategoriesView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<DeleteCategoriesPresenter>();
            }
                );

            // Deleting and reordering categories each need only the category logic.
            Container.Register(c => new DeleteCategoriesPresenter(
                    c.Resolve<IDeleteCategoriesView>(),
                    c.Resolve<ICategoriesLogic>()
                )
            );

            #endregion IDeleteCategoriesView

            #region IOrderCategoriesView

            Container.Register<IOrderCategoriesView>(c => new OrderCategoriesView()).InitializedBy((c, v) =>
            {
                v.Presenter = c.Resolve<OrderCategoriesPresenter>();
            }
                );

            Container.Register(c => new OrderCategoriesPresenter(
                    c.Resolve<IOrderCategoriesView>(),
                    c.Resolve<ICategoriesLogic>()
                )
            );

            #endregion IOrderCategoriesView
        }

        /// <summary>
        /// Binds all nine repository interfaces to in-memory implementations. Logic services and
        /// presenters depend only on these interfaces, so changing the storage behind them means
        /// changing just these registrations.
        /// </summary>
        static void RegisterRepositories()
        {
            //Use in memory repositories
            Container.Register<ICategoriesRepository>(c => new MemoryCategoriesRespository());
            // Each repository is registered with an explicit interface type argument, so every
            // Resolve of the interface in the factories above finds it.
            Container.Register<IProductsRepository>(c => new MemoryProductsRepository());
            Container.Register<IProductsToBuyRepository>(c => new MemoryProductsToBuyRepository());
            Container.Register<IProductsToPayRepository>(c => new MemoryProductsToPayRepository());
            Container.Register<IRecipesRepository>(c => new MemoryRecipesRepository());
            Container.Register<IRecipeDetailsRepository>(c => new MemoryRecipeDetailsRepository());
            Container.Register<IProductsStatisticRepository>(c => new MemoryProductsStatisticRepository());
            Container.Register<IMarketsRepository>(c => new MemoryMarketsRepository());
            // The product-market repository is resolved by five logic services, the import
            // presenter and the integrity check, more than any other repository here except
            // products.
            Container.Register<IProductsMarketRepository>(c => new MemoryProductsMarketRepository());
        }
    }
}
