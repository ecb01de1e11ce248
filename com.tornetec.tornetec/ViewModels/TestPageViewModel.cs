/*
 * Holds an SfDataForm for binding and raises a change notification only when a different form is
 * assigned. The constructor forwards the connection, navigation and dialog services to
 * BaseViewModel and then runs SynchronizationData.
 */
using com.tornetec.tornetec.Core;
using com.tornetec.tornetec.Core.Services.Catalogs;
using com.tornetec.tornetec.Core.Services.Customer;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.Core.Services.Menu;
using com.tornetec.tornetec.Core.Services.Parameters;
using com.tornetec.tornetec.Core.Services.WU;
using com.tornetec.tornetec.ViewModels;
using com.tornetec.tornetec.ViewModels.Base;
using com.tornetec.tornetec.Views;
using Prism.Navigation;
using Prism.Services;
using Syncfusion.XForms.DataForm;
using Xamarin.Essentials;

namespace com.tornetec.tornetec.ViewModels
{
    public class tmp
    {
        public string Id { get; set; }
        public string nombres { get; set; }
    }

    public class TestPageViewModel : BaseViewModel
    {
        public TestPageViewModel(IUnitOfWork uow,
            ICodeDataService code,
            IParametersDataService parametersDataService,
            ICatalogsDataService catalogs,
            ICustomerDataService customerDataService,
            IMenuDataService menuDataService,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)

        {
            // This runs after the BaseViewModel constructor has finished, so state set up by the
            // base class is available here.
            SynchronizationData();
        }




        /// <summary>
        /// Backing field for dataForm, null until a form is assigned.
        /// </summary>
        SfDataForm _dataForm;
        public SfDataForm dataForm
        {
            get { return _dataForm; }
            set
            {
                // The static object.Equals tolerates null on either side; assigning the same value
                // returns early, so no redundant change event reaches bindings.
                if (Equals(this._dataForm, value))
                {
                    return;
                }
                this._dataForm = value;
                // The string must match the property name exactly, or bound views will not
                // refresh.
                this.OnPropertyChanged("dataForm");
            }
        }

        void SynchronizationData()
        {
        }

        /// <summary>
        /// Matches the signature of SfDataForm's AutoGeneratingDataFormItem event, which supplies
        /// each generated item through e.DataFormItem.
        /// </summary>
        private void DataForm_AutoGeneratingDataFormItem(object sender, AutoGeneratingDataFormItemEventArgs e)
        {
            var propertyDescriptor = e.DataFormItem;
        }
    }
}
