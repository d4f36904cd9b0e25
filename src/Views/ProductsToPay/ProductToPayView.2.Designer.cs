using System.ComponentModel;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using Microsoft.WindowsCE.Forms;
using System.Resources;

using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    partial class ProductToPayView
    {
        bool isProductFromRecipe = false;
        
        private IContainer components;

        private MainMenu mainMenu;
        private ManilaButton buttonToList;
        private ManilaHeader manilaHeader;
        private MenuItem menuItemDone;
        private InputPanel inputPanel;
        private MenuItem menuItemMenu;
        private MenuItem menuItemEdit;
        private MenuItem menuItemDeleteFromList;
        private MenuItem menuItemToCart;

        private MenuItem menuItem4;
        private MenuItem menuItemExist;
        private PictureBox pictureBox;
        private MenuItem menuItemCancel;
        private Common.PriceUserControl priceUserControl;
        private Common.StatisticsUserControl statisticsUserControl;
        private Panel panelButton;
        private Common.NoteUserControl noteUserControl;
        private PictureBox pictureBoxToCart;
        private PictureBox pictureBoxToCart2;
        private Common.NumericKeyboardSIP numericKeyboardSIP;
        private MenuItem menuItemChangeCategory;
        private MenuItem menuItem1;
        
    }
}
