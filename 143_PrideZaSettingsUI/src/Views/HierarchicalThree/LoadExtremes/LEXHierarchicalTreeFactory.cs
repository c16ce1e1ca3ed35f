/*
 * Builds the six threshold input rows for load extremes from an injected settings object: normal
 * force N, shear forces Vy and Vz, and moments Mx, My and Mz. Each row receives a title with the
 * selected unit sign and a scale factor, a two-part tooltip, a converted display value and the
 * PropertyInfo of the settings property it edits. Force values pass through a ForceConverter and
 * moment values through a BendMomentConverter. Both go through PrecizeInputNumber, which widens
 * the number of decimals when the default format would hide digits.
 */
using GALVENO.Common.UnitConverters;
using GALVENO.Units;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Properties;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace PrideZa.SettingsUI.Views.HierarchicalThree.LoadExtremes
{
    public class LEXHierarchicalTreeFactory
    {
        GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings loadExtremesSetings;
        /// <summary>
        /// Both unit items are fetched once per factory instance, and their SelectedUnit is read
        /// each time the tree is built.
        /// </summary>
        readonly IUnitsDataItem forceUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Force);
        readonly IUnitsDataItem momentUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.BendMoment);

        ForceConverter fc = new ForceConverter();
        BendMomentConverter mc = new BendMomentConverter();

        public LEXHierarchicalTreeFactory(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings loadExtremesSetings)
        {
            this.loadExtremesSetings = loadExtremesSetings;
        }


        public ObservableCollection<IHierarchicalItem> GetGeneralHierarchicalTree()
        {
            IHierarchicalItem forceN = new CostTextInputItem();
            // The title scale is the reciprocal of the selected unit's Convert(1): a factor of
            // 1000 gives 0.001, and a factor of 1 gives 1.
            forceN.SetTitle(Resources.NormalForce + " N [" + forceUnit.SelectedUnit.Sign + "]", (1 / forceUnit.SelectedUnit.Convert(1)));
            forceN.SetTitleTooltip(new string[] { Resources.NormalForce + " " + Resources.Threshold, Resources.NormalForceTT });
            // The component name is passed as the converter parameter for the first,
            // default-format conversion in PrecizeInputNumber.
            object forceN_val = PrecizeInputNumber(loadExtremesSetings.N_limit, fc, defaultParameter: "N");
            // The value has already been converted by fc, so it is handed over with
            // UnitsEnum.None.
            forceN.SetContent(forceN_val, UnitsEnum.None);
            // nameof keeps the property lookup tied to the interface member, so a rename fails at
            // compile time instead of GetProperty returning null.
            forceN.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings).GetProperty(nameof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings.N_limit)));

            IHierarchicalItem forceVy = new CostTextInputItem();
            forceVy.SetTitle(Resources.ShearForce + " Vy [" + forceUnit.SelectedUnit.Sign + "]", (1 / forceUnit.SelectedUnit.Convert(1)));
            forceVy.SetTitleTooltip(new string[] { Resources.ShearForce + " " + Resources.Threshold, Resources.ShearFroceTT });
            object forceVy_val = PrecizeInputNumber(loadExtremesSetings.Vy_limit, fc, defaultParameter: "Vy");
            forceVy.SetContent(forceVy_val, UnitsEnum.None);
            forceVy.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings).GetProperty(nameof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings.Vy_limit)));

            IHierarchicalItem forceVz = new CostTextInputItem();
            forceVz.SetTitle(Resources.ShearForce + " Vz [" + forceUnit.SelectedUnit.Sign + "]", (1 / forceUnit.SelectedUnit.Convert(1)));
            forceVz.SetTitleTooltip(new string[] { Resources.ShearForce + " " + Resources.Threshold, Resources.ShearFroceTT });
            object forceVz_val = PrecizeInputNumber(loadExtremesSetings.Vz_limit, fc, defaultParameter: "Vz");
            forceVz.SetContent(forceVz_val, UnitsEnum.None);
            forceVz.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings).GetProperty(nameof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings.Vz_limit)));

            IHierarchicalItem momentTx = new CostTextInputItem();
            momentTx.SetTitle(Resources.Torsion + " Mx [" + momentUnit.SelectedUnit.Sign + "]", (1 / momentUnit.SelectedUnit.Convert(1)));
            momentTx.SetTitleTooltip(new string[] { Resources.Torsion + " " + Resources.Threshold, Resources.TorsionTT });
            // Moment rows use mc and momentUnit, while the three force rows above use fc and
            // forceUnit.
            object momentTx_val = PrecizeInputNumber(loadExtremesSetings.Mx_limit, mc, defaultParameter: "Mx");
            momentTx.SetContent(momentTx_val, UnitsEnum.None);
            momentTx.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings).GetProperty(nameof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings.Mx_limit)));

            IHierarchicalItem momentMy = new CostTextInputItem();
            momentMy.SetTitle(Resources.BendingMoment + " My [" + momentUnit.SelectedUnit.Sign + "]", (1 / momentUnit.SelectedUnit.Convert(1)));
            momentMy.SetTitleTooltip(new string[] { Resources.BendingMoment + " " + Resources.Threshold, Resources.BendingMomentTT });
            object momentMy_val = PrecizeInputNumber(loadExtremesSetings.My_limit, mc, defaultParameter: "My");
            momentMy.SetContent(momentMy_val, UnitsEnum.None);
            momentMy.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings).GetProperty(nameof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings.My_limit)));

            IHierarchicalItem momentMz = new CostTextInputItem();
            momentMz.SetTitle(Resources.BendingMoment + " Mz [" + momentUnit.SelectedUnit.Sign + "]", (1 / momentUnit.SelectedUnit.Convert(1)));
            momentMz.SetTitleTooltip(new string[] { Resources.BendingMoment + " " + Resources.Threshold, Resources.BendingMomentTT });
            object momentMz_val = PrecizeInputNumber(loadExtremesSetings.Mz_limit, mc, defaultParameter: "Mz");
            momentMz.SetContent(momentMz_val, UnitsEnum.None);
            momentMz.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings).GetProperty(nameof(GALVENO.ApplicationSettings.LoadExtremes.ILoadExtremesSetings.Mz_limit)));

            // Rows are returned flat, without a parent group, in N, Vy, Vz, Mx, My, Mz order.
            return new ObservableCollection<IHierarchicalItem>()
            {
                forceN,
                forceVy,
                forceVz,
                momentTx,
                momentMy,
                momentMz,
            };
        }


        /// <summary>
        /// Returns the default-format conversion unless it hides digits that a 10-decimal
        /// conversion shows. In that case the value is converted again with just enough decimals to
        /// show them.
        /// </summary>
        private object PrecizeInputNumber(double inputValue, IValueConverter converter, string defaultParameter)
        {
            object convertedValue = converter.Convert(inputValue, typeof(double), defaultParameter, null);
            // double.TryParse here uses the current culture, the same one whose decimal separator
            // is searched for below. Text that does not parse is returned exactly as the converter
            // produced it.
            if (Double.TryParse(convertedValue.ToString(), out double rezult))
            {
                string convertedValueAccurate = converter.Convert(inputValue, typeof(double), "CustomFormat F10", null).ToString();
                if (Double.TryParse(convertedValueAccurate, out double rezultAccurate))
                {
                    // Equal values mean the default format lost nothing, so the default text is
                    // kept.
                    if (rezult != rezultAccurate)
                    {
                        int indexOfSeparator = convertedValueAccurate.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        // A separator that is not found (-1) or sits at index 0 leaves the default
                        // result in place.
                        if (indexOfSeparator > 0)
                        {
                            convertedValueAccurate = convertedValueAccurate.TrimEnd('0');
                            // For example, "12.3400000000" trims to "12.34" with the separator at
                            // index 2, so 5 - 1 - 2 = 2 decimals and the parameter becomes
                            // "CustomFormat F2". Text trimmed to "12." gives 0 decimals.
                            int decimalPlaces = convertedValueAccurate.Length - 1 - indexOfSeparator;
                            string parameter = $"CustomFormat F{decimalPlaces}";
                            convertedValue = converter.Convert(inputValue, typeof(double), parameter, null);
                        }
                    }
                }
            }
            return convertedValue;
        }

    }
}
