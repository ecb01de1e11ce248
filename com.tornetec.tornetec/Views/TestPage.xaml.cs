/*
 * Builds a data entry form in code. The constructor prepares a shared focus color, error color,
 * outline corner setting and per-platform label font, then fills a collection with seven
 * explicitly defined items: text, password, masked phone, multiline address, an autocomplete and a
 * drop-down both fed by the same country list, and a numeric field. It hands that collection to
 * the form and adds the form to the page's stack layout. A separate autogeneration handler cancels
 * different fields depending on refreshLayout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.XForms.DataForm;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TestPage : ContentPage
	{
		private bool _refreshLayout;

		/// <summary>
		/// The setter raises a property change only when the value actually changes, so setting the
		/// same value twice notifies once.
		/// </summary>
		public bool refreshLayout
		{
			get { return _refreshLayout; }
			set { if (_refreshLayout != value) { _refreshLayout = value; OnPropertyChanged(); } }
		}



		public TestPage()
		{
			InitializeComponent();
			Color hexFocusColor = Color.FromHex("#000080");
			Color hexErrorColor = Color.Red;
			TextInputLayoutSettings settings = new TextInputLayoutSettings();
			settings.OutlineCornerRadius = 4;


			Syncfusion.XForms.TextInputLayout.LabelStyle labelStyle = new Syncfusion.XForms.TextInputLayout.LabelStyle();
			Syncfusion.XForms.DataForm.LabelStyle dataFormLabelStyle = new Syncfusion.XForms.DataForm.LabelStyle();

			// The font reference differs by platform: iOS takes the bare font name, Android takes
			// "file#name", and any other platform takes an asset path plus "#name".
			dataFormLabelStyle.FontFamily = Device.RuntimePlatform == Device.iOS ? "SFProDisplay-Regular" : Device.RuntimePlatform == Device.Android ? "SFProDisplay-Regular.ttf#SFProDisplay-Regular" : "Assets/Fonts/SFProDisplay-Regular.ttf#SFProDisplay-Regular";
			dataFormLabelStyle.FontSize = 16;
			labelStyle.FontFamily = Device.RuntimePlatform == Device.iOS ? "SFProDisplay-Regular" : Device.RuntimePlatform == Device.Android ? "SFProDisplay-Regular.ttf#SFProDisplay-Regular" : "Assets/Fonts/SFProDisplay-Regular.ttf#SFProDisplay-Regular";
			labelStyle.FontSize = 16;

			var dataObject = new ObservableCollection<DataFormItemBase>();
			// Only this item receives the label styles and outline settings, and one style object
			// serves as both its hint and helper label style.
			dataObject.Add(new DataFormTextItem()
			{
				Name = "Name",
				Editor = "Text",
				FocusedColor = hexFocusColor,
				ErrorMessageColor = hexErrorColor,
				HintLabelStyle = dataFormLabelStyle,
				HelperLabelStyle = dataFormLabelStyle,
				TextInputLayoutSettings = settings,
				BindingContext = "Title"
			});
			dataObject.Add(new DataFormTextItem()
			{
				Name = "Password",
				Editor = "Password",
				FocusedColor = hexFocusColor,
				ErrorMessageColor = hexErrorColor,
			});

			dataObject.Add(new DataFormMaskedEditTextItem()
			{
				Name = "Phone",
				Editor = "MaskedEditText",
				FocusedColor = hexFocusColor
			});




			dataObject.Add(new DataFormTextItem()
			{
				Name = "Address",
				Editor = "MultilineText",
				FocusedColor = hexFocusColor
			});

			dataObject.Add(new DataFormAutoCompleteItem()
			{
				Name = "Countries",
				Editor = "AutoComplete",
				ItemsSource = GetItemSource("Countries"),
				FocusedColor = hexFocusColor
			});
			// This drop-down reuses the country list, so its choices match the Countries
			// autocomplete even though its placeholder asks for a state.
			dataObject.Add(new DataFormDropDownItem()
			{
				Name = "StateName",
				Editor = "DropDown",
				ItemsSource = GetItemSource("Countries"),
				PlaceHolderText = "Select a State",
				FocusedColor = hexFocusColor
			});
			// Decimal digits are capped at two, so an entry like 12.345 is limited to two places
			// after the point.
			dataObject.Add(new DataFormNumericItem()
			{
				Name = "Valor",
				Editor = "Numeric",
				FocusedColor = hexFocusColor,
				MaximumNumberDecimalDigits = 2
			});

			// With autogeneration off, the form shows only the items assigned below rather than
			// fields derived from a bound object.
			dataForm.AutoGenerateItems = false;
			dataForm.LabelPosition = LabelPosition.Top;
			dataForm.LayoutOptions = LayoutType.TextInputLayout;

			dataForm.ContainerType = Syncfusion.XForms.DataForm.ContainerType.Filled;
			dataForm.Items = dataObject;
			stPrin.Children.Add(dataForm);
			try
			{
				foreach (var item in stPrin.Children.Where(x => x.GetType() == typeof(SfTextInputLayout)))
				{
					var label = stPrin.FindByName("labelA");

				}

			}
			catch (Exception ex)
			{
				string e = ex.Message;
			}
		}

		/// <summary>
		/// When refreshLayout is false, items named MiddleName or LastName are cancelled; when it
		/// is true, only GroupName is cancelled. Items with a null DataFormItem pass through
		/// untouched.
		/// </summary>
		private void DataForm_AutoGeneratingDataFormItem(object sender, AutoGeneratingDataFormItemEventArgs e)
		{
			if (e.DataFormItem != null)
			{
				if (!refreshLayout)
				{
					if (e.DataFormItem.Name.Equals("MiddleName") || e.DataFormItem.Name.Equals("LastName"))
					{
						e.Cancel = true;
					}
				}
				else
				{
					if (e.DataFormItem.Name == "GroupName")
					{
						e.Cancel = true;
					}
				}
			}
		}

		/// <summary>
		/// Returns a new list on each call: ten entries for "Countries", and an empty list, never
		/// null, for any other name.
		/// </summary>
		IList GetItemSource(string sourceName)
		{
			List<string> items = new List<string>();
			if (sourceName == "Countries")
			{
				items.Add("Afghanistan");
				items.Add("Akrotiri");
				items.Add("Albania");
				items.Add("Algeria");
				items.Add("American Samoa");
				items.Add("Andorra");
				items.Add("Angola");
				items.Add("Anguilla");
				items.Add("Antarctica");
				items.Add("Antigua and Barbuda");
			}

			return items;
		}
	}
}
