/*
 * Builds the sender-data step of a receive-money flow in code and binds every control to a view
 * model that Prism wires up automatically. Bound flags show either the paid or the paid D2B
 * progress bar. The add-contact and clear-fields commands get the sender combo box as their
 * parameter. A loading overlay follows IsBusy.
 */
using System;
using com.tornetec.tornetec.Views.Base;
using Prism.Mvvm;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using Syncfusion.XForms.ProgressBar;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views.WU.Payment
{
    public partial class PaymentTransferContactPage : ContentPage
    {
        private Image imgLName;
        private SfComboBox comboBox;
        private Label AddContact;
        private Entry conFName;
        private Entry conLName;
        private Entry conMName;
        private Label AditonalDataForPaymentTransferContactPage;
        private SfButton btnCancelPayment;
        private SfButton btnNextPayment;

        public PaymentTransferContactPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SetBinding(TitleProperty, "Title");
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            ControlTemplate = GetResource<ControlTemplate>("MyControlTemplate");
            Visual = VisualMarker.Default;

            var titleView = new StackLayout { Style = GetResource<Style>("StackLayoutNavigationPage") };
            titleView.Children.Add(new Image { Style = GetResource<Style>("ImageNavigationPage") });
            NavigationPage.SetTitleView(this, titleView);

            var rootLayout = new AbsoluteLayout { Style = GetResource<Style>("AbsoluteLayoutStandar") };

            var mainStack = new StackLayout();
            AbsoluteLayout.SetLayoutBounds(mainStack, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(mainStack, AbsoluteLayoutFlags.All);

            var scrollView = new ScrollView { Style = GetResource<Style>("ScrollViewBasic") };
            var frame = new Frame { Style = GetResource<Style>("FrameMain") };
            var content = new StackLayout();

            // Header
            var header = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal
            };
            header.Children.Add(new Label { Style = GetResource<Style>("FontSFCompactRegularTitle"), Text = "Recibir" });
            header.Children.Add(new Label { Style = GetResource<Style>("FontSFCompactBoldTitle"), Text = " Dinero" });
            content.Children.Add(header);

            // Progress bar for paid flow
            var progressPaidContainer = new StackLayout();
            progressPaidContainer.SetBinding(IsVisibleProperty, "ShowProgressBarPaid");
            var progressPaid = new ViewProgressBar();
            progressPaid.SetValue(ViewProgressBar.Step1Property, "Datos del Pago");
            progressPaid.SetValue(ViewProgressBar.Step1ImageProperty, "stepDetalleCompleted.png");
            progressPaid.SetValue(ViewProgressBar.Step1StatusProperty, StepStatus.Completed);
            progressPaid.SetValue(ViewProgressBar.Step2Property, "Beneficiario");
            progressPaid.SetValue(ViewProgressBar.Step2ImageProperty, "stepBeneficiarioCompleted.png");
            progressPaid.SetValue(ViewProgressBar.Step2StatusProperty, StepStatus.Completed);
            progressPaid.SetValue(ViewProgressBar.Step3Property, "Remitente");
            progressPaid.SetValue(ViewProgressBar.Step3ImageProperty, "stepRemitenteSelected.png");
            progressPaid.SetValue(ViewProgressBar.Step3StatusProperty, StepStatus.InProgress);
            progressPaid.SetValue(ViewProgressBar.VisiblePaidProperty, true);
            progressPaid.SetValue(ViewProgressBar.VisibleSendProperty, false);
            progressPaid.SetValue(ViewProgressBar.VisibleSendApnProperty, false);
            progressPaidContainer.Children.Add(progressPaid);
            content.Children.Add(progressPaidContainer);

            // Progress bar for paid D2B flow
            var progressPaidD2BContainer = new StackLayout();
            progressPaidD2BContainer.SetBinding(IsVisibleProperty, "ShowProgressBarPaidD2B");
            var progressPaidD2B = new ViewProgressBar();
            progressPaidD2B.SetValue(ViewProgressBar.Step1Property, "Datos del Pago");
            progressPaidD2B.SetValue(ViewProgressBar.Step1ImageProperty, "stepDetalleCompleted.png");
            progressPaidD2B.SetValue(ViewProgressBar.Step1StatusProperty, StepStatus.Completed);
            progressPaidD2B.SetValue(ViewProgressBar.Step2Property, "Beneficiario");
            progressPaidD2B.SetValue(ViewProgressBar.Step2ImageProperty, "stepBeneficiarioCompleted.png");
            progressPaidD2B.SetValue(ViewProgressBar.Step2StatusProperty, StepStatus.Completed);
            progressPaidD2B.SetValue(ViewProgressBar.Step3Property, "Remitente");
            progressPaidD2B.SetValue(ViewProgressBar.Step3ImageProperty, "stepRemitenteSelected.png");
            progressPaidD2B.SetValue(ViewProgressBar.Step3StatusProperty, StepStatus.InProgress);
            progressPaidD2B.SetValue(ViewProgressBar.Step4Property, "Resumen");
            progressPaidD2B.SetValue(ViewProgressBar.Step4ImageProperty, "stepResumenUnSelected.png");
            progressPaidD2B.SetValue(ViewProgressBar.Step4StatusProperty, StepStatus.NotStarted);
            progressPaidD2B.SetValue(ViewProgressBar.VisiblePaidProperty, false);
            progressPaidD2B.SetValue(ViewProgressBar.VisiblePaidD2BProperty, true);
            progressPaidD2B.SetValue(ViewProgressBar.VisibleSendProperty, false);
            progressPaidD2B.SetValue(ViewProgressBar.VisibleSendApnProperty, false);
            progressPaidD2BContainer.Children.Add(progressPaidD2B);
            content.Children.Add(progressPaidD2BContainer);

            // Sender selection
            var senderSelection = new StackLayout { Margin = new Thickness(10d, 15d, 10d, 0d) };
            senderSelection.Children.Add(new Label
            {
                FontSize = 19d,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = GetResource<Style>("FontSFCompactBoldTitle"),
                Text = "Datos de quien Envía"
            });

            var contactInputLayout = new SfTextInputLayout
            {
                Hint = "Elegir remitente",
                LeadingViewPosition = ViewPosition.Inside,
                Style = GetResource<Style>("SfTextInputLayoutStandar")
            };
            imgLName = new Image
            {
                HorizontalOptions = LayoutOptions.Start,
                Source = ImageSource.FromFile("contactUser.png"),
                VerticalOptions = LayoutOptions.Center
            };
            contactInputLayout.LeadingView = imgLName;
            comboBox = new SfComboBox();
            comboBox.SetBinding(SfComboBox.DataSourceProperty, "ContactList");
            comboBox.DisplayMemberPath = "LabelNames";
            comboBox.SetBinding(SfComboBox.SelectedItemProperty, "SelectedContact");
            comboBox.Style = GetResource<Style>("SfComboBoxStandar");
            comboBox.SuggestionMode = SuggestionMode.StartsWith;
            contactInputLayout.InputView = comboBox;
            senderSelection.Children.Add(contactInputLayout);

            senderSelection.Children.Add(new Label
            {
                Padding = new Thickness(0d, 10d, 0d, 10d),
                FontSize = 18d,
                HorizontalOptions = LayoutOptions.Center,
                Style = GetResource<Style>("FontSFCompactBoldTitle"),
                Text = "ó"
            });

            AddContact = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 18d,
                HorizontalTextAlignment = TextAlignment.Center
            };
            AddContact.SetBinding(IsEnabledProperty, "IsNotBusy");
            AddContact.Style = GetResource<Style>("FontSFCompactBoldTitle");
            AddContact.Text = "Ingresar otro Remitente";
            AddContact.TextDecorations = TextDecorations.Underline;
            var addContactTap = new TapGestureRecognizer();
            addContactTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddContactCommand");
            addContactTap.CommandParameter = comboBox;
            AddContact.GestureRecognizers.Add(addContactTap);
            senderSelection.Children.Add(AddContact);
            content.Children.Add(senderSelection);

            // Sender names
            var senderNames = new StackLayout
            {
                Margin = new Thickness(10d, 20d, 10d, 0d),
                Spacing = 3d
            };

            var firstNameLayout = new SfTextInputLayout
            {
                CharMaxLength = 50,
                Hint = "Nombres",
                Style = GetResource<Style>("SfTextInputLayoutStandar")
            };
            conFName = new Entry { Keyboard = Keyboard.Text, MaxLength = 50 };
            conFName.SetBinding(Entry.TextProperty, "CustomerContactData.conFName");
            firstNameLayout.InputView = conFName;
            senderNames.Children.Add(firstNameLayout);

            var lastNameLayout = new SfTextInputLayout
            {
                CharMaxLength = 50,
                Hint = "Apellido Paterno",
                Style = GetResource<Style>("SfTextInputLayoutStandar")
            };
            conLName = new Entry { Keyboard = Keyboard.Text, MaxLength = 20 };
            conLName.SetBinding(Entry.TextProperty, "CustomerContactData.conLName");
            lastNameLayout.InputView = conLName;
            senderNames.Children.Add(lastNameLayout);

            var motherNameLayout = new SfTextInputLayout
            {
                CharMaxLength = 50,
                Hint = "Apellido Materno",
                Style = GetResource<Style>("SfTextInputLayoutStandar")
            };
            conMName = new Entry { Keyboard = Keyboard.Text, MaxLength = 20 };
            conMName.SetBinding(Entry.TextProperty, "CustomerContactData.conMName");
            motherNameLayout.InputView = conMName;
            senderNames.Children.Add(motherNameLayout);
            content.Children.Add(senderNames);

            // Additional data
            AditonalDataForPaymentTransferContactPage = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 18d,
                HorizontalTextAlignment = TextAlignment.Center
            };
            AditonalDataForPaymentTransferContactPage.SetBinding(IsEnabledProperty, "IsNotBusy");
            AditonalDataForPaymentTransferContactPage.Style = GetResource<Style>("FontSFCompactBoldTitle");
            AditonalDataForPaymentTransferContactPage.Text = "Datos Adicionales";
            AditonalDataForPaymentTransferContactPage.TextDecorations = TextDecorations.Underline;
            var clearFieldsTap = new TapGestureRecognizer();
            clearFieldsTap.SetBinding(TapGestureRecognizer.CommandProperty, "ClearContactFieldsCommand");
            clearFieldsTap.CommandParameter = comboBox;
            AditonalDataForPaymentTransferContactPage.GestureRecognizers.Add(clearFieldsTap);
            content.Children.Add(AditonalDataForPaymentTransferContactPage);

            var purposeLayout = new SfTextInputLayout
            {
                Hint = "Seleccione Propósito",
                Style = GetResource<Style>("SfTextInputLayoutStandar")
            };
            var purposeComboBox = new SfComboBox();
            purposeComboBox.SetBinding(SfComboBox.DataSourceProperty, "PurposeOfTransactionTypes");
            purposeComboBox.DisplayMemberPath = "name";
            purposeComboBox.SetBinding(SfComboBox.SelectedItemProperty, "SelectedPurposeOfTransaction");
            purposeComboBox.Style = GetResource<Style>("SfComboBoxStandar");
            purposeComboBox.SuggestionMode = SuggestionMode.StartsWith;
            purposeLayout.InputView = purposeComboBox;
            content.Children.Add(purposeLayout);

            var relationshipLayout = new SfTextInputLayout
            {
                Hint = "Seleccione relación con el remitente",
                Style = GetResource<Style>("SfTextInputLayoutStandar")
            };
            var relationshipComboBox = new SfComboBox();
            relationshipComboBox.SetBinding(SfComboBox.DataSourceProperty, "RelationshipSenderOrRecieverTypes");
            relationshipComboBox.DisplayMemberPath = "name";
            relationshipComboBox.SetBinding(SfComboBox.SelectedItemProperty, "SelectedRelationshipSenderOrRecieverType");
            relationshipComboBox.Style = GetResource<Style>("SfComboBoxStandar");
            relationshipComboBox.SuggestionMode = SuggestionMode.StartsWith;
            relationshipLayout.InputView = relationshipComboBox;
            content.Children.Add(relationshipLayout);

            // Save as frequent sender
            var saveContactStack = new StackLayout
            {
                Margin = new Thickness(10d, 0d, 10d, 0d),
                Spacing = 5d
            };
            var saveContactGrid = new Grid { Margin = new Thickness(0d, 30d, 0d, 20d) };
            saveContactGrid.ColumnDefinitions.Add(new ColumnDefinition());
            saveContactGrid.ColumnDefinitions.Add(new ColumnDefinition());
            saveContactGrid.ColumnDefinitions.Add(new ColumnDefinition());
            saveContactGrid.ColumnDefinitions.Add(new ColumnDefinition());

            var background = new BoxView
            {
                Margin = new Thickness(-10d, -10d, -10d, -10d),
                BackgroundColor = GetResource<Color>("BackgroundColorPopup"),
                CornerRadius = new CornerRadius(15d),
                Opacity = 0.7,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(background, 0);
            Grid.SetColumn(background, 0);
            Grid.SetColumnSpan(background, 4);
            saveContactGrid.Children.Add(background);

            var saveContactLabel = new Label { Margin = new Thickness(-30d, 2d, 0d, 0d) };
            Grid.SetColumn(saveContactLabel, 0);
            Grid.SetColumnSpan(saveContactLabel, 4);
            if (Device.RuntimePlatform == Device.Android)
                saveContactLabel.FontSize = 16d;
            else if (Device.RuntimePlatform == Device.iOS)
                saveContactLabel.FontSize = 13d;
            saveContactLabel.HorizontalOptions = LayoutOptions.Center;
            saveContactLabel.Style = GetResource<Style>("FontSFCompactBoldTitle");
            saveContactLabel.Text = "Grabar como Remitente frecuente";
            saveContactLabel.VerticalOptions = LayoutOptions.Center;
            saveContactGrid.Children.Add(saveContactLabel);

            var saveContactSwitch = new Switch { HorizontalOptions = LayoutOptions.End };
            Grid.SetColumn(saveContactSwitch, 3);
            saveContactSwitch.SetBinding(Switch.IsToggledProperty, "ContactIsRecorded");
            saveContactSwitch.OnColor = Color.White;
            saveContactSwitch.ThumbColor = GetResource<Color>("BlackColor");
            saveContactSwitch.VerticalOptions = LayoutOptions.End;
            saveContactGrid.Children.Add(saveContactSwitch);

            saveContactStack.Children.Add(saveContactGrid);
            content.Children.Add(saveContactStack);

            // Buttons
            var buttonStack = new StackLayout { Style = GetResource<Style>("StackLayoutButton") };
            var buttonGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition());
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition());

            btnCancelPayment = new SfButton { Margin = new Thickness(0d, 10d, 10d, 0d) };
            Grid.SetColumn(btnCancelPayment, 0);
            btnCancelPayment.SetBinding(SfButton.CommandProperty, "CancelPagePaymentTransferCommand");
            btnCancelPayment.SetBinding(IsEnabledProperty, "IsNotBusy");
            btnCancelPayment.Style = GetResource<Style>("SfButtonTwoColumn");
            btnCancelPayment.Text = "CANCELAR";
            buttonGrid.Children.Add(btnCancelPayment);

            btnNextPayment = new SfButton { Margin = new Thickness(10d, 10d, 0d, 0d) };
            Grid.SetColumn(btnNextPayment, 1);
            btnNextPayment.SetBinding(SfButton.CommandProperty, "NextPagePaymentTransferCommand");
            btnNextPayment.SetBinding(IsEnabledProperty, "IsNotBusy");
            btnNextPayment.Style = GetResource<Style>("SfButtonTwoColumn");
            btnNextPayment.Text = "CONTINUAR";
            buttonGrid.Children.Add(btnNextPayment);

            buttonStack.Children.Add(buttonGrid);
            content.Children.Add(buttonStack);

            frame.Content = content;
            scrollView.Content = frame;
            mainStack.Children.Add(scrollView);
            rootLayout.Children.Add(mainStack);

            var loadingView = new LoadingView();
            loadingView.SetBinding(LoadingView.IsBusyIndicatorProperty, "IsBusy");
            loadingView.SetBinding(IsVisibleProperty, "IsBusy");
            loadingView.SetBinding(LoadingView.IsVisibleIndicatorProperty, "IsBusy");
            rootLayout.Children.Add(loadingView);

            Content = rootLayout;
        }

        /// <summary>
        /// Looks in the page's resources first, then the application's, and returns default(T) when
        /// neither holds the key.
        /// </summary>
        private T GetResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return (T)value;
            return default(T);
        }
    }
}
