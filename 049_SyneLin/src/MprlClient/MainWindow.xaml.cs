/*
 * Main dialog window that hosts two 2D scene controls and a tabbed graphic area. The constructor
 * makes sure a shared style dictionary is loaded, builds the XAML tree, and creates four
 * presenters that draw into the scene controls. When the first scene control's DataContext changes
 * to an ElementVM, the element's type decides which presenter draws it and which tabs are shown.
 * The window is closed with a DialogResult by its buttons or by a double-click in a list, so it
 * has to be opened with ShowDialog.
 */
using GALVENO.ControlLibraryWpf.Context;
using CI.MainAppResources;
using GALVENO.SceneDrw2D;
using System;
using System.Windows;
using System.Windows.Controls;
using SyneLin.MprlClient.Properties;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using SyneLin.MprlClient.ViewModel;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.MprlModel.SteelStrands;
using SyneLin.MprlClient.View;
using System.Windows.Input;
using SyneLin.WsBase;

namespace SyneLin.MprlClient
{
    /// <summary>
    /// This sample show modal menu
    /// </summary>
    public partial class MainWindow : WsMainWindow
    {
        #region Members

        /// <summary>
        /// Draws cross sections into scene2DControl; graphPresenter and the strand presenters draw
        /// into the same control, so the latest call decides what is shown.
        /// </summary>
        private CssPresenter presenter;
        /// <summary>
        /// Draws stress-strain diagrams for the concrete, steel, reinforcement and bolt-grade
        /// material types.
        /// </summary>
        private MprlMaterialGraphPresenter graphPresenter;
        /// <summary>
        /// Receives both scene controls; for ECEN strands it is asked for a main scene and a
        /// relaxation-table scene.
        /// </summary>
        private ViewModel.MprlSteelStrandPresenter strandPresenter;
        /// <summary>
        /// Receives both scene controls too, but the selection handler only calls CreateScene on
        /// it.
        /// </summary>
        private ViewModel.MprlSteelStrandPresenterSIA strandPresenterSIA;
        #endregion

        #region Constructors
        /// <summary>
        /// This is the standard constructor of the main menu.
        /// </summary>
        public MainWindow()
        {
          // TryFindResource searches the element and application resources for the "MainWindow"
          // key; the dictionary is merged only when the key is not already reachable, so it is not
          // added again.
          if( TryFindResource( "MainWindow" ) == null )
          {
            // Merged into the application resources before InitializeComponent, so styles in the
            // XAML can resolve against it while the window is being built.
            Application.Current.Resources.MergedDictionaries.Add( new ResourceDictionary() { Source = new Uri( "/CI.CommonUI;component/UI/Styles/StyleWPF.xaml", UriKind.Relative )} );
          }
            // The named controls used below stay null until this call, so the presenters must be
            // created after it.
            InitializeComponent();
            // Both scene controls are set to StatusCoordShape.Non.
            scene2DControl.CoordinateShapeFlags = GALVENO.ControlLibraryWpf.WpfPresenterScene2D.StatusCoordShape.Non;
            scene2DControl2.CoordinateShapeFlags = GALVENO.ControlLibraryWpf.WpfPresenterScene2D.StatusCoordShape.Non;
            this.presenter = new View.CssPresenter(this.scene2DControl);
            this.graphPresenter = new MprlMaterialGraphPresenter(this.scene2DControl);
            this.strandPresenter = new ViewModel.MprlSteelStrandPresenter(this.scene2DControl, this.scene2DControl2);
            this.strandPresenterSIA = new ViewModel.MprlSteelStrandPresenterSIA(this.scene2DControl, this.scene2DControl2);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs whenever scene2DControl's DataContext changes. Only an ElementVM is handled; any
        /// other new value, including null, leaves the tabs untouched. The type checks run in order
        /// and the first match returns. An element that implements more than one of these
        /// interfaces is therefore drawn by the earliest branch.
        /// </summary>
        private void scene2DControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is ElementVM)
          {
            var eNew = e.NewValue as ElementVM;
                    
            // A cross section uses only tab1, with the cross-section header.
            if (eNew.Element is ICrossSection)//if selected cross section
            {
                this.tab1.Visibility = Visibility.Visible;
                this.tab2.Visibility = Visibility.Collapsed;
                this.tab1.Header = Properties.Resources.CrossSection;
                // tab2 is being collapsed, so a selection still on it is moved to tab1 to keep the
                // selected tab visible.
                if (this.tab2.IsSelected)
                {
                    this.tab2.IsSelected = false;
                    this.tab1.IsSelected = true;
                }
                this.graphicTab.Visibility = Visibility.Visible;

                // Expecting the assignment that the element list contains cross sections only
                presenter.PresentCrossSection(eNew.Element as ICrossSection);

                // Each branch returns so that the graphic area is not collapsed by the fallback at
                // the end.
                return;
            }
            else if (eNew.Element is IMatConcreteECEN)//if selected sth else than cross section
            {
                this.tab1.Visibility = Visibility.Visible;
                this.tab2.Visibility = Visibility.Collapsed;
                this.tab1.Header = Properties.Resources.StressStrainDiagram;
                if (this.tab2.IsSelected)
                {
                    this.tab2.IsSelected = false;
                    this.tab1.IsSelected = true;
                }
                this.graphicTab.Visibility = Visibility.Visible;

                graphPresenter.PresentMaterialConcrete(eNew.Element as IMatConcreteECEN);
                return;
            }
            else if (eNew.Element is IMatConcreteSIA)
            {
                this.tab1.Visibility = Visibility.Visible;
                this.tab2.Visibility = Visibility.Collapsed;
                this.tab1.Header = Properties.Resources.StressStrainDiagram;
                if (this.tab2.IsSelected)
                {
                    this.tab2.IsSelected = false;
                    this.tab1.IsSelected = true;
                }
                this.graphicTab.Visibility = Visibility.Visible;
                graphPresenter.PresentMaterialConcreteSIA(eNew.Element as IMatConcreteSIA);
                return;

            }
            else if (eNew.Element is IMatConcreteGFRP)
            {
                this.tab1.Visibility = Visibility.Visible;
                this.tab2.Visibility = Visibility.Collapsed;
                this.tab1.Header = Properties.Resources.StressStrainDiagram;
                if (this.tab2.IsSelected)
                {
                    this.tab2.IsSelected = false;
                    this.tab1.IsSelected = true;
                }
                this.graphicTab.Visibility = Visibility.Visible;
                graphPresenter.PresentMaterialConcreteGFRP(eNew.Element as IMatConcreteGFRP);
                return;

            }
            else if (eNew.Element is IMatSteelECEN)
            {
                this.tab1.Visibility = Visibility.Visible;
                this.tab2.Visibility = Visibility.Collapsed;
                this.tab1.Header = Properties.Resources.StressStrainDiagram;
                if (this.tab2.IsSelected)
                {
                    this.tab2.IsSelected = false;
                    this.tab1.IsSelected = true;
                }
                this.graphicTab.Visibility = Visibility.Visible;
                graphPresenter.PresentMaterialSteel(eNew.Element as IMatSteelECEN);
                return;

            }
            else if (eNew.Element is IMatReinforcementECEN)
            {
                this.tab1.Visibility = Visibility.Visible;
                this.tab2.Visibility = Visibility.Collapsed;
                this.tab1.Header = Properties.Resources.StressStrainDiagram;
                if (this.tab2.IsSelected)
                {
                    this.tab2.IsSelected = false;
                    this.tab1.IsSelected = true;
                }
                this.graphicTab.Visibility = Visibility.Visible;
                graphPresenter.PresentMaterialReinforcement(eNew.Element as IMatReinforcementECEN);
                return;

            }
            else if (eNew.Element is IMatReinforcementGFRP)
            {
                this.tab1.Visibility = Visibility.Visible;
                this.tab2.Visibility = Visibility.Collapsed;
                this.tab1.Header = Properties.Resources.StressStrainDiagram;
                if (this.tab2.IsSelected)
                {
                    this.tab2.IsSelected = false;
                    this.tab1.IsSelected = true;
                }
                this.graphicTab.Visibility = Visibility.Visible;
                graphPresenter.PresentMaterialReinforcementGFRP(eNew.Element as IMatReinforcementGFRP);
                return;

            }
            else if (eNew.Element is IMatReinforcementSIA)
            {
                this.tab1.Visibility = Visibility.Visible;
                this.tab2.Visibility = Visibility.Collapsed;
                this.tab1.Header = Properties.Resources.StressStrainDiagram;
                if (this.tab2.IsSelected)
                {
                    this.tab2.IsSelected = false;
                    this.tab1.IsSelected = true;
                }
                this.graphicTab.Visibility = Visibility.Visible;
                graphPresenter.PresentMaterialReinforcementSIA(eNew.Element as IMatReinforcementSIA);
                return;

            }
                else if (eNew.Element is IMprlSteelStrandsECEN)
                {
                    // ECEN strands are the only case that shows both tabs. tab2 holds the
                    // relaxation diagram, so the current tab selection is left as it is.
                    this.tab1.Visibility = Visibility.Visible;
                    this.tab2.Visibility = Visibility.Visible;
                    this.tab1.Header = Properties.Resources.StressStrainDiagram;
                    this.tab2.Header = Properties.Resources.RelaxDiagram;
                    this.graphicTab.Visibility = Visibility.Visible;
                    // Two scenes are built for the same element, the stress-strain scene and then
                    // the relaxation-table scene.
                    this.strandPresenter.CreateScene(eNew.Element as IMprlSteelStrandsECEN);
                    this.strandPresenter.CreateSceneForRelaxationTable(eNew.Element as IMprlSteelStrandsECEN);

                    return;
                }
                else if (eNew.Element is IMprlSteelStrandsSIA)
                {
                    // SIA strands get only the stress-strain tab, drawn by the SIA strand
                    // presenter.
                    this.tab1.Visibility = Visibility.Visible;
                    this.tab2.Visibility = Visibility.Collapsed;
                    this.tab1.Header = Properties.Resources.StressStrainDiagram;
                    if (this.tab2.IsSelected)
                    {
                        this.tab2.IsSelected = false;
                        this.tab1.IsSelected = true;
                    }
                    this.graphicTab.Visibility = Visibility.Visible;
                    this.strandPresenterSIA.CreateScene(eNew.Element as IMprlSteelStrandsSIA);

                    return;
                }
                else if (eNew.Element is IMatBoltGrade)
                {
                    this.tab1.Visibility = Visibility.Visible;
                    this.tab2.Visibility = Visibility.Collapsed;
                    this.tab1.Header = Properties.Resources.StressStrainDiagram;
                    if (this.tab2.IsSelected)
                    {
                        this.tab2.IsSelected = false;
                        this.tab1.IsSelected = true;
                    }
                    this.graphicTab.Visibility = Visibility.Visible;
                    graphPresenter.PresentMaterialBoltGrade(eNew.Element as IMatBoltGrade);
                    return;

                }
                // Reached when the ElementVM's Element matches none of the types above, for
                // example when it is null. The graphic area is hidden, but tab visibility and
                // headers keep their previous values.
                this.graphicTab.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Accept button. Setting DialogResult on a window opened with ShowDialog closes it, and
        /// WPF throws InvalidOperationException if the window was not opened as a dialog.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Cancel button. It works like the accept handler but reports false to the ShowDialog
        /// caller.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Double-click acceptance. A sender that is not a ListBox marks the event handled and does
        /// nothing else. With an item selected (index 0 or higher) it accepts the dialog like the
        /// OK button. With no selection it does nothing and leaves the event unhandled.
        /// </summary>
        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var m = sender as ListBox;
            if (m == null)
            {
                e.Handled = true;
                return;
            }
            if (m.SelectedIndex > -1)
            {
                DialogResult = true;
                this.Close();
            }

        }

        private void scene2DControl2_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Once the window is loaded and its DataContext is a MainVM, SelectedElementHeader is
        /// reset to OriginalSelectedElementHeader. Any other DataContext is ignored.
        /// </summary>
        private void mainW_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext != null && this.DataContext is SyneLin.MprlClient.ViewModel.MainVM)
            {
                (this.DataContext as SyneLin.MprlClient.ViewModel.MainVM).SelectedElementHeader = (this.DataContext as SyneLin.MprlClient.ViewModel.MainVM).OriginalSelectedElementHeader;
            }
        }

        #endregion

    }
}
