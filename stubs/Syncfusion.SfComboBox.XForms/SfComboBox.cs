// Stand-in for Syncfusion's SfComboBox (Syncfusion.SfComboBox.XForms, not served): a
// list of items (DataSource) shown by DisplayMemberPath, with a two-way SelectedItem.
// The look and suggestion settings are kept for a renderer; the phone stand-in picks.
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.XForms.ComboBox
{
    public enum SuggestionMode
    {
        StartsWith,
        Contains
    }

    public enum ComboBoxMode
    {
        Suggest,
        Append
    }

    public enum OccurrenceMode
    {
        FirstOccurrence,
        MultipleOccurrence
    }

    public enum SuggestionBoxPlacement
    {
        Auto,
        Top,
        Bottom
    }

    public class SfComboBox : View
    {
        public static readonly BindableProperty DataSourceProperty =
            BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SfComboBox));
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay);

        public IEnumerable DataSource
        {
            get => (IEnumerable)GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// DisplayMemberPath and the suggestion, filter and edit settings below are only stored
        /// here; nothing shows or filters the items, unlike Syncfusion's combo box.
        /// </summary>
        public string DisplayMemberPath { get; set; }
        public SuggestionMode SuggestionMode { get; set; }
        public int MaximumSuggestion { get; set; }
        public string LoadMoreText { get; set; }
        public bool AllowFiltering { get; set; }
        public bool IsEditableMode { get; set; }
        public ComboBoxMode ComboBoxMode { get; set; }
        public OccurrenceMode TextHighlightMode { get; set; }
        public SuggestionBoxPlacement SuggestionBoxPlacement { get; set; }
        public FontAttributes FontAttributes { get; set; }
    }
}
