using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using meldanix.models.properties;
using PelviMex.Utilities.Ui.Presentation;

namespace wpfview.views.pages.home
{
	public partial class JALDALIXCategoryBar : UserControl
	{
		/// <summary>
		/// Categories in the bar that can be selected.
		/// </summary>
		public List<JALDALIXCategory> Categories { get; private set; }

		private JALDALIXCategory selectedCategory;

		/// <summary>
		/// Fired when the user selects a new category via the bar.
		/// </summary>
		public event JALDALIXCategoryEventHandler SelectionChanged;

		public JALDALIXCategoryBar()
		{
			InitializeComponent();
			Categories = new List<JALDALIXCategory>();
		}

		/// <summary>
		/// The category id of the the category that is selected.
		/// </summary>
		public string SelectedCategory
		{
			get
			{
				return selectedCategory != null ? selectedCategory.CategoryId : "";
			}
		}

		/// <summary>
		/// Reads from appsettings and create categories based on the format:
		/// id,text;id,text;id,text
		/// </summary>
		public void InitalizeCategories()
		{
			grid.ColumnDefinitions.Clear();
			grid.Children.Clear();
			Categories.Clear();

			String data = AppSetting.HOMEPAGE_TABS.StringValue;
			if (String.IsNullOrEmpty(data))
				return;

			String[] categories = data.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < categories.Length; i++)
			{
				String[] idTextPair = categories[i].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				if (idTextPair.Length <= 1)
					continue;

				grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
				JALDALIXCategory category = new JALDALIXCategory(MeldanixLocalization.GetString(idTextPair[1]), idTextPair[0], Categories.Count == 0, (i == categories.Length - 1));
				category.Selected += new EventHandler(category_Selected);
				Categories.Add(category);
				Grid.SetColumn(category, Categories.Count - 1);
				grid.Children.Add(category);
			}

			for (int i = 0; i < Categories.Count; i++)
			{
				Grid.SetColumn(Categories[i].Selection, i);
				grid.Children.Add(Categories[i].Selection);
			}
		}

		/// <summary>
		/// Selects the associated category.
		/// Returns true if a valid category is found and selected
		/// </summary>
		public bool SelectCategory(String categoryId)
		{
			foreach (JALDALIXCategory category in Categories)
			{
				if (category.CategoryId == categoryId)
				{
					if (selectedCategory != null)
						selectedCategory.Deselect();

					selectedCategory = category;
					selectedCategory.Select();

					OnSelectionChanged(selectedCategory.CategoryId);

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Fires the SelectionChanged event.
		/// </summary>
		void OnSelectionChanged(String categoryId)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, new JALDALIXCategoryEventArgs(categoryId));
		}

		void category_Selected(object sender, EventArgs e)
		{
			if (sender != selectedCategory)
			{
				JALDALIXCategory current = sender as JALDALIXCategory;
				current.Select();
				if (selectedCategory != null)
					selectedCategory.Deselect();

				selectedCategory = current;

				OnSelectionChanged(current.CategoryId);
			}
		}
	}

	/// <summary>
	/// Event args for JALDALIXCategory
	/// </summary>
	public class JALDALIXCategoryEventArgs : EventArgs
	{
		public String CategoryId;

		public JALDALIXCategoryEventArgs(String categoryId)
		{
			this.CategoryId = categoryId;
		}
	}
}
