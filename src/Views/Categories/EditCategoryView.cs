/*
 * Edits a category's name and lets the user check products to take out of it. Each activation sets
 * the title from IsShoppingCart, asks the presenter for the category and starts FillListAsync,
 * whose FilListAsyncDoWork override asks the presenter for the category's products; SetCategory
 * and SetProductsFromCategory fill the form with what they receive. Done sends the text box's name
 * and the checked product ids to the presenter's Update, while Cancel calls the presenter's
 * Cancel.
 */
namespace CarroDeLaCompra.Views.Categories
{
	using System;
	using System.Collections.Generic;
	using CarroDeLaCompra.Entities;
	using CarroDeLaCompra.Presenters.Categories;
	using CarroDeLaCompra.Views.Common;
	using MichyPrima.ManilaDotNetSDK;
	
	public class EditCategoryView: EntityForm, IEditCategoryView
	{
		public EditCategoryView()
		{
			manilaHeader.Text = Resources.TextUI.TextUI.ModifyCategory;
			pictureBox.Image = Resources.HeaderImages.header_accept_database;
		}
		
		#region background work
		
		/// <summary>
		/// Runs as background work, so Presenter must be set before activation.
		/// </summary>
		protected override void FilListAsyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Presenter.ProductFromCategory();
		}
		
		#endregion
		
		#region IEditCategoryView Members
		
		public string CategoryId { get; set; }
		
		public bool IsShoppingCart { get; set; }
		
		public void SetCategory(Category category)
		{
			textBoxName.Text = category.Name;
			
			// Done needs a name with some non-space character: " x " enables it, "   " disables
			// it.
			menuItemDone.Enabled = textBoxName.Text.Trim().Length != 0;
		}
		
		public void SetProductsFromCategory(IEnumerable<Product> products, bool existProducts)
		{
			// The header item comes first, then one check item per product.
			AddHeaderList(existProducts);
			
			foreach( var product in products )
			{
				// A cancel stops adding products, leaving the list partly filled.
				if( FillListAsync_CancellationPending ) break;
				
				ManilaPanelItemCheckBoxCustom item = new ManilaPanelItemCheckBoxCustom();
				
				item.MainText = product.Name;
				item.SecondaryText = Resources.TextUI.TextUI.RemoveFromCategory;
				item.Id = product.Id;
				item.YIndex = IndexListItem++;
				item.Image = CarroDeLaCompra.Views.Resources.ButtonImages.button_package_warning;
				item.Eligible = false;
				
				AddItemToList(item);
			}
		}
		
		public EditCategoryPresenter Presenter { get; set; }
		
		#endregion
		
		#region event handlers
		
		/// <summary>
		/// Sends the name exactly as typed, untrimmed, and unlike the delete view asks for no
		/// confirmation.
		/// </summary>
		protected override void menuItemDone_Click(object sender, EventArgs e)
		{
			ManilaPanelItemCheckBoxCustom listItemCheckBox;
			List<string> productsToDelete = new List<string>();
			
			for( int i = 0; i < kListControl.Count; i++)
			{
				listItemCheckBox = kListControl[i] as ManilaPanelItemCheckBoxCustom;
				
				if( listItemCheckBox != null && listItemCheckBox.Checked )
				{
					productsToDelete.Add(listItemCheckBox.Id);
				}
			}
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			Presenter.Update(textBoxName.Text, productsToDelete);
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		protected override void menuItemCancel_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			Presenter.Cancel();
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		protected override void Form_Activated(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			this.Text = IsShoppingCart ? Resources.TextUI.TextUI.ShoppingCart : Resources.TextUI.TextUI.ShoppingList;
			
			// Presenter.Category runs on this thread before the background product fill starts.
			Presenter.Category();
			FillListAsync();
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		#endregion
		
		#region methods
		
		private void AddHeaderList(bool existProducts)
		{
			// PressIndex is set through the type, so the reset is shared rather than per item.
			ManilaPanelItemEligible.PressIndex = -1;
			
			// Without products only a non-eligible no-items notice appears; otherwise an Add item
			// in listItemNew mode heads the list.
			if( !existProducts )
			{
				ManilaPanelItemCustom item2 = new ManilaPanelItemCustom();
				
				item2.MainText = CarroDeLaCompra.Views.Resources.TextUI.TextUI.NoItems;
				item2.SecondaryText = CarroDeLaCompra.Views.Resources.TextUI.TextUI.CreateFromListAbove;
				item2.YIndex = IndexListItem++;
				item2.Image = CarroDeLaCompra.Views.Resources.ButtonImages.button_package;
				item2.Eligible = false;
				
				AddItemToList(item2);
			}
			else
			{
				ManilaPanelItemCustom item1 = new ManilaPanelItemCustom();
				
				item1.MainText = Resources.TextUI.TextUI.Add;
				item1.SecondaryText = Resources.TextUI.TextUI.AddExistingProduct;
				item1.YIndex = IndexListItem++;
				item1.Image = CarroDeLaCompra.Views.Resources.ButtonImages.button_package_download;
				item1.Mode = ManilaItemMode.listItemNew;
				
				AddItemToList(item1);
			}
		}
		
		/// <summary>
		/// Opens the presenter's add-products view under a wait cursor.
		/// </summary>
		protected override void listItemNew_OnClick(ManilaPanelItemEligible panelItem)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			this.Presenter.ShowAddProductsToCategoryView();
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		#endregion
		
		#region IView<EditCategoryPresenter> Members
		

		/// <summary>
		/// Explicit IView members forward to the form's own Hide and Show.
		/// </summary>
		void IView.Hide()
		{
			base.Hide();
		}
		
		void IView.Show()
		{
			base.Show();
		}
		
		#endregion
	}
}
