using System.CodeDom.Compiler;
using com.tornetec.tornetec.Effects;
using com.tornetec.tornetec.Helpers;
using com.tornetec.tornetec.Views.Base;
using Prism.Behaviors;
using Prism.Mvvm;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using Syncfusion.XForms.ProgressBar;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views.WU.Send {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Views/WU/Send/MoneyTransferOriginDataPage.xaml")]
    public partial class MoneyTransferOriginDataPage : ContentPage {
        private SfCheckBox HasRuc;
        private SfTextInputLayout cusHasRuc;
        private Entry EntryCustomerMobile;
        private Image ImageHelpNationalityPostalCode;
        private Entry EntryNationalityPostalCode;
        private SfComboBox estadoDes;
        private SfButton btnCancel;
        private SfButton btnNext;

        public MoneyTransferOriginDataPage() {
            InitializeComponent();
        }

        /// <summary>
        /// A customer without RUC sends none, so unchecking empties the RUC entry.
        /// </summary>
        private void HasRuc_StateChanged(object sender, StateChangedEventArgs e) {
            if (e.IsChecked == false)
                ((Entry)cusHasRuc.InputView).Text = string.Empty;
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent() {
            Resources = new ResourceDictionary();
            Resources.Add("CurrencyConverter", new CurrencyConverter());
            this.SetBinding(TitleProperty, "Title");
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            ControlTemplate = GetResource<ControlTemplate>("MyControlTemplate");
            Visual = VisualMarker.Default;

            var titleViewLayout = new StackLayout { Style = GetResource<Style>("StackLayoutNavigationPage") };
            titleViewLayout.Children.Add(new Image { Style = GetResource<Style>("ImageNavigationPage") });
            NavigationPage.SetTitleView(this, titleViewLayout);

            // Header
            var headerLayout = new StackLayout {
                Margin = new Thickness(0, 15, 0, 0),
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal
            };
            headerLayout.Children.Add(new Label { Style = GetResource<Style>("FontSFCompactRegularTitle"), Text = "Enviar" });
            headerLayout.Children.Add(new Label { Style = GetResource<Style>("FontSFCompactBoldTitle"), Text = " Dinero" });

            // Progress bar for a regular send
            var progressBarSendLayout = new StackLayout();
            progressBarSendLayout.SetBinding(IsVisibleProperty, "ShowProgressBarSend");
            var progressBarSend = new ViewProgressBar();
            progressBarSend.SetValue(ViewProgressBar.Step1Property, "Cotización");
            progressBarSend.SetValue(ViewProgressBar.Step1ImageProperty, "stepCotizacionCompleted.png");
            progressBarSend.SetValue(ViewProgressBar.Step1StatusProperty, StepStatus.Completed);
            progressBarSend.SetValue(ViewProgressBar.Step2Property, "Remitente");
            progressBarSend.SetValue(ViewProgressBar.Step2ImageProperty, "stepRemitenteSelected.png");
            progressBarSend.SetValue(ViewProgressBar.Step2StatusProperty, StepStatus.InProgress);
            progressBarSend.SetValue(ViewProgressBar.Step3Property, "Beneficiario");
            progressBarSend.SetValue(ViewProgressBar.Step3ImageProperty, "stepBeneficiarioUnSelected.png");
            progressBarSend.SetValue(ViewProgressBar.Step3StatusProperty, StepStatus.NotStarted);
            progressBarSend.SetValue(ViewProgressBar.Step4Property, "Resumen");
            progressBarSend.SetValue(ViewProgressBar.Step4ImageProperty, "stepResumenUnSelected.png");
            progressBarSend.SetValue(ViewProgressBar.Step4StatusProperty, StepStatus.NotStarted);
            progressBarSend.SetValue(ViewProgressBar.VisiblePaidProperty, false);
            progressBarSend.SetValue(ViewProgressBar.VisiblePaidD2BProperty, false);
            progressBarSend.SetValue(ViewProgressBar.VisibleSendProperty, true);
            progressBarSend.SetValue(ViewProgressBar.VisibleSendApnProperty, true);
            progressBarSendLayout.Children.Add(progressBarSend);

            // Progress bar for a send with bank information
            var progressBarSendApnLayout = new StackLayout();
            progressBarSendApnLayout.SetBinding(IsVisibleProperty, "ShowProgressBarSendApn");
            var progressBarSendApn = new ViewProgressBar();
            progressBarSendApn.SetValue(ViewProgressBar.Step1Property, "Cotización");
            progressBarSendApn.SetValue(ViewProgressBar.Step1ImageProperty, "stepCotizacionCompleted.png");
            progressBarSendApn.SetValue(ViewProgressBar.Step1StatusProperty, StepStatus.Completed);
            progressBarSendApn.SetValue(ViewProgressBar.Step2Property, "Remitente");
            progressBarSendApn.SetValue(ViewProgressBar.Step2ImageProperty, "stepRemitenteSelected.png");
            progressBarSendApn.SetValue(ViewProgressBar.Step2StatusProperty, StepStatus.InProgress);
            progressBarSendApn.SetValue(ViewProgressBar.Step3Property, "Beneficiario");
            progressBarSendApn.SetValue(ViewProgressBar.Step3ImageProperty, "stepBeneficiarioUnSelected.png");
            progressBarSendApn.SetValue(ViewProgressBar.Step3StatusProperty, StepStatus.NotStarted);
            progressBarSendApn.SetValue(ViewProgressBar.Step4Property, "Información Bancaria");
            progressBarSendApn.SetValue(ViewProgressBar.Step4ImageProperty, "stepDetalleUnSelected.png");
            progressBarSendApn.SetValue(ViewProgressBar.Step4StatusProperty, StepStatus.NotStarted);
            progressBarSendApn.SetValue(ViewProgressBar.Step5Property, "Resumen");
            progressBarSendApn.SetValue(ViewProgressBar.Step5ImageProperty, "stepResumenUnSelected.png");
            progressBarSendApn.SetValue(ViewProgressBar.Step5StatusProperty, StepStatus.NotStarted);
            progressBarSendApn.SetValue(ViewProgressBar.VisiblePaidProperty, false);
            progressBarSendApn.SetValue(ViewProgressBar.VisiblePaidD2BProperty, false);
            progressBarSendApn.SetValue(ViewProgressBar.VisibleSendProperty, true);
            progressBarSendApn.SetValue(ViewProgressBar.VisibleSendApnProperty, true);
            progressBarSendApnLayout.Children.Add(progressBarSendApn);

            // Sender data
            var senderLayout = new StackLayout { Margin = new Thickness(0, 10, 0, 10) };
            senderLayout.Children.Add(new Label {
                Margin = new Thickness(0, 10, 0, 10),
                FontSize = 19,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = GetResource<Style>("FontSFCompactBoldTitle"),
                Text = "Datos de quien Envía"
            });

            var documentTypeEntry = new Entry { IsReadOnly = true, Keyboard = Keyboard.Text };
            documentTypeEntry.SetBinding(Entry.TextProperty, "SelectedDocumentType.name");
            var documentTypeBehavior = new EventToCommandBehavior { EventName = "Focused" };
            documentTypeBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "SearchDocumentsTypeCommand");
            documentTypeEntry.Behaviors.Add(documentTypeBehavior);
            documentTypeEntry.Effects.Add(new NoKeyboardEffect());
            senderLayout.Children.Add(new SfTextInputLayout {
                Hint = "Tipo de Documento",
                Style = GetResource<Style>("SfTextInputLayoutStandar"),
                InputView = documentTypeEntry
            });

            var documentNumberEntry = new Entry { FontSize = 18, IsReadOnly = true, Keyboard = Keyboard.Default };
            documentNumberEntry.SetBinding(Entry.TextProperty, "CustomerIdentification");
            senderLayout.Children.Add(new SfTextInputLayout {
                Hint = "Número de Documento",
                Style = GetResource<Style>("SfTextInputLayoutStandar"),
                InputView = documentNumberEntry
            });

            HasRuc = new SfCheckBox { Text = "¿Cliente tiene RUC?", CheckedColor = Color.Green };
            HasRuc.SetBinding(ToggleButton.IsCheckedProperty, "HaveCustomerRuc");
            HasRuc.StateChanged += HasRuc_StateChanged;
            senderLayout.Children.Add(HasRuc);

            var rucEntry = new Entry { FontSize = 18, Keyboard = Keyboard.Default };
            rucEntry.SetBinding(Entry.TextProperty, "CustomerRuc");
            cusHasRuc = new SfTextInputLayout {
                Hint = "RUC",
                Style = GetResource<Style>("SfTextInputLayoutStandar"),
                InputView = rucEntry
            };
            cusHasRuc.SetBinding(IsVisibleProperty, "HaveCustomerRuc");
            senderLayout.Children.Add(cusHasRuc);

            var countryCodeComboBox = new SfComboBox {
                DisplayMemberPath = "name",
                MaximumSuggestion = 10,
                Style = GetResource<Style>("SfComboBoxStandar"),
                LoadMoreText = "CARGAR MÁS",
                AllowFiltering = true,
                IsEditableMode = true,
                ComboBoxMode = ComboBoxMode.Append,
                TextHighlightMode = OccurrenceMode.MultipleOccurrence,
                SuggestionMode = SuggestionMode.StartsWith
            };
            countryCodeComboBox.SetBinding(SfComboBox.DataSourceProperty, "CountryCodesForCustomerMobile");
            countryCodeComboBox.SetBinding(SfComboBox.SelectedItemProperty, "SelectedCountyCodeForCustomerMobile");
            senderLayout.Children.Add(new SfTextInputLayout {
                Hint = "Seleccione código de área celular",
                Style = GetResource<Style>("SfTextInputLayoutStandar"),
                InputView = countryCodeComboBox
            });

            EntryCustomerMobile = new Entry { FontSize = 18, Keyboard = Keyboard.Numeric, IsReadOnly = true };
            EntryCustomerMobile.SetBinding(Entry.TextProperty, "CustomerMobile");
            senderLayout.Children.Add(new SfTextInputLayout {
                Hint = " Celular",
                CharMaxLength = 10,
                Style = GetResource<Style>("SfTextInputLayoutStandar"),
                InputView = EntryCustomerMobile
            });

            ImageHelpNationalityPostalCode = new Image {
                HorizontalOptions = LayoutOptions.End,
                Source = "ic_action_help.png",
                VerticalOptions = LayoutOptions.Center
            };
            var helpPostalCodeTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            helpPostalCodeTap.SetBinding(TapGestureRecognizer.CommandProperty, "HelpPostalCodeCommand");
            ImageHelpNationalityPostalCode.GestureRecognizers.Add(helpPostalCodeTap);
            EntryNationalityPostalCode = new Entry { FontSize = 18, Keyboard = Keyboard.Numeric };
            EntryNationalityPostalCode.SetBinding(Entry.TextProperty, "NationalityPostalCode");
            var postalCodeLayout = new SfTextInputLayout {
                Hint = "Código postal",
                CharMaxLength = 10,
                Style = GetResource<Style>("SfTextInputLayoutStandar"),
                TrailingViewPosition = ViewPosition.Inside,
                TrailingView = ImageHelpNationalityPostalCode,
                InputView = EntryNationalityPostalCode
            };
            postalCodeLayout.SetBinding(IsVisibleProperty, "IsNationalityPostalCodeVisible");
            senderLayout.Children.Add(postalCodeLayout);

            // Destination
            var destinationLayout = new StackLayout { Margin = new Thickness(0, 10, 0, 10) };
            destinationLayout.SetBinding(IsVisibleProperty, "IsStateVisible");
            var destinationTitle = new Label {
                FontSize = 19,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = GetResource<Style>("FontSFCompactBoldTitle"),
                Text = "Información del envío"
            };
            destinationTitle.SetBinding(IsVisibleProperty, "IsStateVisible");
            destinationLayout.Children.Add(destinationTitle);

            var destinationFieldsLayout = new StackLayout();
            estadoDes = new SfComboBox {
                DisplayMemberPath = "name",
                IsEditableMode = true,
                Style = GetResource<Style>("SfComboBoxStandar"),
                SuggestionMode = SuggestionMode.Contains
            };
            estadoDes.SetBinding(SfComboBox.DataSourceProperty, "States");
            estadoDes.SetBinding(SfComboBox.SelectedItemProperty, "SelectedState");
            var stateLayout = new SfTextInputLayout {
                Hint = "Ingresar estado de destino",
                Style = GetResource<Style>("SfTextInputLayoutStandar"),
                InputView = estadoDes
            };
            stateLayout.SetBinding(IsVisibleProperty, "IsStateVisible");
            destinationFieldsLayout.Children.Add(stateLayout);

            var cityComboBox = new SfComboBox {
                DisplayMemberPath = "name",
                IsEditableMode = true,
                Style = GetResource<Style>("SfComboBoxStandar"),
                SuggestionMode = SuggestionMode.Contains
            };
            cityComboBox.SetBinding(SfComboBox.DataSourceProperty, "FilteredCities");
            cityComboBox.SetBinding(SfComboBox.SelectedItemProperty, "SelectedCity");
            var cityLayout = new SfTextInputLayout {
                Hint = "Ingresar ciudad de destino",
                Style = GetResource<Style>("SfTextInputLayoutStandar"),
                InputView = cityComboBox
            };
            cityLayout.SetBinding(IsVisibleProperty, "IsCityVisible");
            destinationFieldsLayout.Children.Add(cityLayout);
            destinationLayout.Children.Add(destinationFieldsLayout);

            // Buttons
            var buttonsLayout = new StackLayout { Style = GetResource<Style>("StackLayoutButton") };
            var buttonsGrid = new Grid {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition());

            btnCancel = new SfButton {
                Margin = new Thickness(0, 10, 10, 0),
                Style = GetResource<Style>("SfButtonTwoColumn"),
                Text = "CANCELAR"
            };
            Grid.SetColumn(btnCancel, 0);
            btnCancel.SetBinding(SfButton.CommandProperty, "CancelPageMoneyTransferCommand");
            btnCancel.SetBinding(IsEnabledProperty, "IsNotBusy");
            buttonsGrid.Children.Add(btnCancel);

            btnNext = new SfButton {
                Margin = new Thickness(10, 10, 0, 0),
                Style = GetResource<Style>("SfButtonTwoColumn"),
                Text = "CONTINUAR"
            };
            Grid.SetColumn(btnNext, 1);
            btnNext.SetBinding(SfButton.CommandProperty, "NextPageMoneyTransferCommand");
            btnNext.SetBinding(IsEnabledProperty, "IsNotBusy");
            buttonsGrid.Children.Add(btnNext);
            buttonsLayout.Children.Add(buttonsGrid);

            var frameContent = new StackLayout();
            frameContent.Children.Add(headerLayout);
            frameContent.Children.Add(progressBarSendLayout);
            frameContent.Children.Add(progressBarSendApnLayout);
            frameContent.Children.Add(senderLayout);
            frameContent.Children.Add(destinationLayout);
            frameContent.Children.Add(buttonsLayout);

            var mainFrame = new Frame { Style = GetResource<Style>("FrameMain"), Content = frameContent };
            var scrollView = new ScrollView { Style = GetResource<Style>("ScrollViewBasic"), Content = mainFrame };

            var mainLayout = new StackLayout();
            AbsoluteLayout.SetLayoutBounds(mainLayout, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(mainLayout, AbsoluteLayoutFlags.All);
            mainLayout.Children.Add(scrollView);

            var loadingView = new LoadingView();
            loadingView.SetBinding(LoadingView.IsBusyIndicatorProperty, "IsBusy");
            loadingView.SetBinding(IsVisibleProperty, "IsBusy");
            loadingView.SetBinding(LoadingView.IsVisibleIndicatorProperty, "IsBusy");

            var rootLayout = new AbsoluteLayout { Style = GetResource<Style>("AbsoluteLayoutStandar") };
            rootLayout.Children.Add(mainLayout);
            rootLayout.Children.Add(loadingView);

            Content = rootLayout;
        }

        private static T GetResource<T>(string key) {
            return (T)Application.Current.Resources[key];
        }
    }
}
