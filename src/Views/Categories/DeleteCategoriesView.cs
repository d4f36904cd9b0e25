/*
 * Shows categories as check items so the user can choose which to delete. Each activation sets the
 * title from IsShoppingCart and starts FillListAsync, whose FilListAsyncDoWork override asks the
 * presenter for categories; SetCategories adds one item per category it receives. Checking an item
 * re-evaluates whether OK is enabled, and OK collects the checked ids, asks for confirmation and
 * hands them to the presenter's DeleteCategories.
 */
namespace CarroDeLaCompra.Views.Categories
{
	using System;
	using System.Collections.Generic;
	using CarroDeLaCompra.Entities;
	using CarroDeLaCompra.Presenters.Categories;
	using CarroDeLaCompra.Views.Common;
	using MichyPrima.ManilaDotNetSDK;
	
	public class DeleteCategoriesView: DeleteForm, IDeleteCategoriesView
	{
		public DeleteCategoriesView()
		{
			manilaHeader.Text = Resources.TextUI.TextUI.CheckCategories;
			pictureBox.Image = Resources.HeaderImages.header_remove_from_database;
		}
		
		#region background work
		
		/// <summary>
		/// Runs as background work, so Presenter must be set before the form is activated.
		/// </summary>
		protected override void FilListAsyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Presenter.Categories();
		}
		
		#endregion
		
		#region IDeleteCategoriesView Members
		
		public bool IsShoppingCart { get; set; }
		
		/// <summary>
		/// Always false; the item loop checks the base class's FillListAsync_CancellationPending
		/// instead.
		/// </summary>
		public bool CancellationPending
		{
			get { return false; }
		}
		
		public void SetCategories( IEnumerable<CategoryEx> categories)
		{
			ManilaPanelItemCheckBoxCustom item;
			
			foreach( var category in categories )
			{
				// A cancel stops adding items, leaving the list partly filled.
				if( FillListAsync_CancellationPending ) break;
				
				item = new ManilaPanelItemCheckBoxCustom();
				
				// The category name fills argument 0 of the ContainXProducts format and its
				// product count argument 1.
				item.MainText = string.Format(Resources.TextUI.TextUI.ContainXProducts, category.Name, category.ProductCount);
				item.SecondaryText = Resources.TextUI.TextUI.DeleteCategory;
				item.Id = category.Id;
				// The post-increment gives each item the next free position after those already
				// added.
				item.YIndex = IndexListItem++;
				item.Image = CarroDeLaCompra.Views.Resources.ButtonImages.button_remove_from_database;
				item.StatusChanged += listItemCheckBox_StatusChanged;
				
				AddItemToList(item);
			}
		}
		
		public DeleteCategoriesPresenter Presenter { get; set; }
		#endregion
		
		#region event handlers
		/// <summary>
		/// Ids are gathered before the confirmation; any answer but Ok returns without deleting.
		/// </summary>
		protected override void menuItemOk_Click(object sender, EventArgs e)
		{
			ManilaPanelItemCheckBoxCustom listItemCheckBox;
			List<string> categoriesToDelete = new List<string>();
			
			for( int i = 0; i < kListControl.Count; i++)
			{
				listItemCheckBox = kListControl[i] as ManilaPanelItemCheckBoxCustom;
				
				if( listItemCheckBox != null && listItemCheckBox.Checked )
				{
					categoriesToDelete.Add(listItemCheckBox.Id);
				}
			}
			
			if( ManilaMessageBoxHelper.MessageBoxShow(
				Resources.TextUI.TextUI.DeleteCategories, 
				Resources.TextUI.TextUI.DeleteCategoriesQuestion, 
				Resources.TextUI.TextUI.Yes, 
				Resources.TextUI.TextUI.No) != ManilaMessageBoxHelper.Result.Ok )
				return;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			Presenter.DeleteCategories( categoriesToDelete );
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		protected override void menuItemCancel_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			Presenter.BackView();
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		/// <summary>
		/// Every activation starts FillListAsync again, not only the first.
		/// </summary>
		protected override void Form_Activated(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			this.Text = IsShoppingCart ? Resources.TextUI.TextUI.ShoppingCart : Resources.TextUI.TextUI.ShoppingList;
			
			FillListAsync();
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		/// <summary>
		/// OK is enabled as soon as one item is checked; the scan stops at the first checked one.
		/// </summary>
		void listItemCheckBox_StatusChanged( object Sender, bool Checked )
		{
			bool hasCheck = false;
			
			ManilaPanelItemCheckBoxCustom listItemCheckBox;
			
			for( int i = 0; i < kListControl.Count; i++ )
			{
				listItemCheckBox = kListControl[i] as ManilaPanelItemCheckBoxCustom;
				
				if( listItemCheckBox != null && listItemCheckBox.Checked )
				{
					hasCheck = true;
					break;
				}
			}
			
			menuItemOk.Enabled = hasCheck;
		}
		#endregion
		
		#region IView<DeleteCategoriesPresenter> Members
		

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
