// Stand-in for Syncfusion's SfDataForm (Syncfusion.SfDataForm.XForms, not served): lays
// out one captioned editor for each of its Items, bound two-way to the property of the
// same name on DataObject where DataObject has one.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.XForms.DataForm
{
    public enum LabelPosition
    {
        Left,
        Top
    }

    public enum LayoutType
    {
        Default,
        TextInputLayout
    }

    public enum ContainerType
    {
        Filled,
        Outlined,
        None
    }

    public class LabelStyle
    {
        public string FontFamily { get; set; }
        public double FontSize { get; set; }
    }

    public class TextInputLayoutSettings
    {
        public double OutlineCornerRadius { get; set; }
    }

    public class DataFormItemBase : BindableObject
    {
        public string Name { get; set; }
        public string Editor { get; set; }
    }

    public class DataFormItem : DataFormItemBase
    {
        public Color FocusedColor { get; set; }
        public Color ErrorMessageColor { get; set; }
        public LabelStyle HintLabelStyle { get; set; }
        public LabelStyle HelperLabelStyle { get; set; }
        public TextInputLayoutSettings TextInputLayoutSettings { get; set; }
        public string PlaceHolderText { get; set; }
    }

    public class DataFormTextItem : DataFormItem
    {
    }

    public class DataFormMaskedEditTextItem : DataFormItem
    {
    }

    public class DataFormDropDownItem : DataFormItem
    {
        public IList ItemsSource { get; set; }
    }

    public class DataFormAutoCompleteItem : DataFormDropDownItem
    {
    }

    public class DataFormNumericItem : DataFormItem
    {
        public int MaximumNumberDecimalDigits { get; set; }
    }

    public class AutoGeneratingDataFormItemEventArgs : EventArgs
    {
        public DataFormItemBase DataFormItem { get; set; }
        public bool Cancel { get; set; }
    }

    public class SfDataForm : ContentView
    {
        public static readonly BindableProperty DataObjectProperty =
            BindableProperty.Create(nameof(DataObject), typeof(object), typeof(SfDataForm),
                propertyChanged: (bindable, oldValue, newValue) => ((SfDataForm)bindable).Arrange());

        private ObservableCollection<DataFormItemBase> _items;

        public object DataObject
        {
            get => GetValue(DataObjectProperty);
            set => SetValue(DataObjectProperty, value);
        }

        public ObservableCollection<DataFormItemBase> Items
        {
            get => _items;
            set { _items = value; Arrange(); }
        }

        /// <summary>
        /// AutoGenerateItems, LabelPosition, LayoutOptions and ContainerType are only stored;
        /// Arrange lays out just the Items given, each as its Name over its editor, while
        /// Syncfusion's data form builds items from DataObject's properties when AutoGenerateItems
        /// is set and applies these layout settings.
        /// </summary>
        public bool AutoGenerateItems { get; set; }
        public LabelPosition LabelPosition { get; set; }
        public LayoutType LayoutOptions { get; set; }
        public ContainerType ContainerType { get; set; }

        private void Arrange()
        {
            var layout = new StackLayout();
            foreach (var item in _items ?? new ObservableCollection<DataFormItemBase>())
            {
                var editor = CreateEditor(item, out var property);
                if (DataObject?.GetType().GetProperty(item.Name) != null)
                    editor.SetBinding(property, new Binding(item.Name, BindingMode.TwoWay, source: DataObject));
                layout.Children.Add(new Label { Text = item.Name });
                layout.Children.Add(editor);
            }
            Content = layout;
        }

        private static View CreateEditor(DataFormItemBase item, out BindableProperty property)
        {
            // Any other editor name, such as Date or Switch, falls to a plain Entry in this stub,
            // where Syncfusion's data form has editors of those kinds.
            switch (item.Editor)
            {
                case "MultilineText":
                    property = Xamarin.Forms.Editor.TextProperty;
                    return new Editor();
                case "DropDown":
                case "AutoComplete":
                    property = Picker.SelectedItemProperty;
                    return new Picker { ItemsSource = ((DataFormDropDownItem)item).ItemsSource, Title = ((DataFormItem)item).PlaceHolderText };
                default:
                    property = Entry.TextProperty;
                    return new Entry
                    {
                        IsPassword = item.Editor == "Password",
                        Keyboard = item.Editor == "Numeric" ? Keyboard.Numeric : Keyboard.Default
                    };
            }
        }
    }
}
