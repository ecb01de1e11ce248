/*
 * Holds ten private strings and a PropertyChanged event, with a private helper that raises that
 * event for a given property name.
 */
using System.ComponentModel;
using System.Dynamic;

namespace com.tornetec.tornetec.Views
{
    public class FormFields {
        /// <summary>
        /// Setting these properties raises no event by itself.
        /// </summary>
        private string Fields1 { get; set; }
        private string Fields2 { get; set; }
        private string Fields3 { get; set; }
        private string Fields4 { get; set; }
        private string Fields5 { get; set; }
        private string Fields6 { get; set; }
        private string Fields7 { get; set; }
        private string Fields8 { get; set; }
        private string Fields9 { get; set; }
        private string Fields10 { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName) {
            // The null-conditional call skips raising when nothing is subscribed.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
