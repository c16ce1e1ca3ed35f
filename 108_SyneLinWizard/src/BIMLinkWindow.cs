using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using SyneLin.Controls.PropertyGrid;
using SyneLin.Controls;


namespace SyneLin.Wizard
{
    /// <summary>
    /// Interaction logic for BIMLinkWindow.xaml
    /// </summary>
    public partial class BIMLinkWindow : Window
    {
        private readonly BIMWizardVM myData;

        //To open Wizard Dialog within CE
        public BIMLinkWindow(BIMWizardVM data, IntPtr ownerHandle)
        {
            myData = data;
            new WindowInteropHelper(this).Owner = ownerHandle;
            // Content is replaced after InitializeComponent, so any content declared in XAML is
            // discarded.
            InitializeComponent();

            //Wizard Page
            Content = new WizardBIMPage(data);

            //Bind data into properties
            DataContext = data;

            //Set black style
            Style = (Style)FindResource("BlackMainWindow");

            //Set sizes
            Height = 600;
            Width = 1200;
        }

        public override void OnApplyTemplate()
        {
            // The subtitle part comes from the BlackMainWindow template; if a template lacks it,
            // nothing is set.
            TextBlock subtitle01 = (TextBlock)GetTemplateChild("PART_SubTitle01");
            if (subtitle01 != null)
                subtitle01.Text = "Connection configurator";
            base.OnApplyTemplate();
        }
    }
}
