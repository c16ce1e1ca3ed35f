/*
 * A wizard page where the user builds a list of region selections on the design view model, or
 * relies on the whole-model flag instead. The page counts as complete when that list has at least
 * one entry or WholeDM is set. When the page is entered from the page with Id
 * "DesignCodePageControl", the view model is refilled from the shared wizard data. The add button
 * appends an entry that copies the first entry's values, or uses defaults. The delete button and
 * grid selection change that same list and raise "Scene2DDRegions" so the 2D view redraws.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;

using SyneLin.Controls;

using FrameModeler.Wizard.Beam;

namespace SyneLin.Wizard
{
    /// <summary>
    /// Interaction logic for DRDesignDRSelectPage.xaml
    /// </summary>
    public partial class DRDesignDRSelectPage : UserControl, IWizardPage
    {
        #region Private Fields

        /// <summary>
        /// View model used as the DataContext. Every handler and IsDataComplet cast it to
        /// BIMWizardVMDRDesign, so this page only works with that subtype.
        /// </summary>
        private BIMWizardVM myData;
        /// <summary>
        /// Shared wizard data, copied into the view model by ChangePage. It may be null, and
        /// ChangePage then does nothing.
        /// </summary>
        private DataWizardVM myWizardData;

        private IWizardPageLayout myPageLayout = new WizardPageLayout();

        /// <summary>
        /// Set by the wizard host through OnWizardButtonRefresh.
        /// </summary>
        private Action myOnWizardButtonRefresh;

        #endregion

        #region Constructors

        public DRDesignDRSelectPage(BIMWizardVM data, DataWizardVM wizardData)
        {
            myData = data;
            myPageLayout.Extension = "ideaDet";

            this.InitializeComponent();
            // XAML bindings resolve against the view model.
            this.DataContext = data;

            myWizardData = wizardData;
        }

        #endregion

        #region IWizardPage Members

        public string Id
        {
            // This Id is the string that ChangePage of other pages receives as "from" or "to".
            get { return "DRDesignDRSelectPageControl"; }
        }

        UserControl IWizardPage.Control
        {
            get { return this; }
        }

        public IWizardPageLayout PageLayout
        {
            get { return myPageLayout; }
            set { myPageLayout = value; }
        }

        /// <summary>
        /// Specification if actual page can go back in Wizard
        /// </summary>
        public bool CanGoToPreviousPage
        {
            get { return true; }
        }

        /// <summary>
        /// Sate of page
        /// </summary>
        WizardPageStatus IWizardPage.PageStatus
        {
            get
            {
                return WizardPageStatus.None;
            }
        }

        public bool IsDataComplet
        {
            get
            {
                
                // Complete if the user selection list is non-null and non-empty, or WholeDM is
                // true. For example, an empty list with WholeDM false returns false.
                if (((myData as BIMWizardVMDRDesign).DmConversion.DRegionsUserSelect != null && (myData as BIMWizardVMDRDesign).DmConversion.DRegionsUserSelect.Any()) || (myData as BIMWizardVMDRDesign).DmConversion.WholeDM)
                {
                    return true;
                }
                return false;
            }
        }

        public Action OnWizardButtonRefresh
        {
            set { myOnWizardButtonRefresh = value; }
        }

        public void ChangePage(string from, string to)
        {
            // Refills only when arriving from the design code page, so returning from later pages
            // keeps the user's edits.
            if (from == "DesignCodePageControl" && myData is BIMWizardVMDRDesign && myWizardData != null)
            {
                (myData as BIMWizardVMDRDesign).FillWizardData(myWizardData);
            }
        }

        #endregion

        #region Eventhandlers

        private void myAddButton_Click(object sender, RoutedEventArgs e)
        {
            DRegionUserSelect sel;
            // A new entry copies RefPoint, Position and the two lengths from the first entry. With
            // RefPoint 2 and Position 0.5 on the first entry, the new one starts at 2 and 0.5.
            // With no entries it starts at RefPoint 1 and all zeros.
            if ((myData as BIMWizardVMDRDesign).DmConversion.DRegionsUserSelect.Any())
            {
                var prev = (myData as BIMWizardVMDRDesign).DmConversion.DRegionsUserSelect.FirstOrDefault();

                sel = new DRegionUserSelect((myData as BIMWizardVMDRDesign).DmConversion)
                {
                    RefPoint = prev.RefPoint,
                    Position = prev.Position,
                    LengthLeft = prev.LengthLeft,
                    LengthRight = prev.LengthRight
                };
            }
            else
            {
                sel = new DRegionUserSelect((myData as BIMWizardVMDRDesign).DmConversion)
                {
                    RefPoint = 1,
                    Position = 0,
                    LengthLeft = 0,
                    LengthRight = 0
                };
            }

            (myData as BIMWizardVMDRDesign).DmConversion.DRegionsUserSelect.Add(sel);
            (myData as BIMWizardVMDRDesign).DRUserSelection = (myData as BIMWizardVMDRDesign).DmConversion.DRegionsUserSelect;
        }

        private void sectionDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag holds the row's DRegionUserSelect. Remove on a missing item leaves
            // the list unchanged.
            var ff = (sender as Button).Tag as DRegionUserSelect;
            (myData as BIMWizardVMDRDesign).DRUserSelection.Remove(ff);

            (myData as BIMWizardVMDRDesign).RaisePropertyChanged("Scene2DDRegions");
        }
        #endregion

        private void sectionGrid_SelectionChanged(object sender, EventArgs e)
        {
            // A cleared selection gives null and is ignored. Highlighting is skipped entirely when
            // ImportWholeDM is true.
            DRegionUserSelect sel = (sender as DataControl).SelectedItem as DRegionUserSelect;
            if (sel != null)
            {
                if ((myData as BIMWizardVMDRDesign).ImportWholeDM == false)
                {
                    sel.IsSelected = true;
                    // Exactly one entry ends up with IsSelected set. The others are compared by
                    // reference and cleared.
                    foreach (var f in (myData as BIMWizardVMDRDesign).DRUserSelection.Where(i => i != sel))
                    {
                        f.IsSelected = false;
                    }

                    (myData as BIMWizardVMDRDesign).RaisePropertyChanged("Scene2DDRegions");
                }
            }
        }

        #region IWizardPage

        public bool CanLeavePage()
        {
            // Leaving is never blocked here. Completeness is reported through IsDataComplet
            // instead.
            return true;
        }
        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
