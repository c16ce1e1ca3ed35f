/*
 * Builds the editable tree of concrete design settings for a settings view, one public method per
 * chapter. Each method makes parent HierarchicalItem nodes labelled with a paragraph reference,
 * and fills their SubItems with TextInputItem leaves. Each leaf gets converted lower and upper
 * limits, a back link to its parent, a title, the current value read from the injected settings
 * and passed through a converter, and the PropertyInfo of the IConcreteSettings property it stands
 * for. The settings are read at call time, and every call returns new collections and nodes. The
 * methods share only the settings reference, so they can be called in any order.
 */
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.Common.UnitConverters;
using System.Collections.Generic;
using GALVENO.Units;
using System.Collections.ObjectModel;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.Translation;
using CI.Mathematics;
using PrideZa.SettingsUI.Views.HierarchicalItems;

namespace PrideZa.SettingsUI.Views.HierarchicalThree
{
    public class ConcreteHierarchicalTreeFactory
    {
        /// <summary>
        /// Source of every displayed value; only read here, never replaced after construction.
        /// </summary>
        private IConcreteSettings concreteSettings;

        public ConcreteHierarchicalTreeFactory(IConcreteSettings concreteSettings)
        {
            this.concreteSettings = concreteSettings;
        }

        public ObservableCollection<IHierarchicalItem> GetChapter2HierarchicalTree()
        {
            var par2_4_2_4 = new HierarchicalItem("2.4.2.4 (1)");

            // One converter instance serves the limits and the values of all four leaves, so
            // bounds and shown content go through the same conversion.
            var coeffConv = new CoeffConverter();
            IHierarchicalItem gammaC = new TextInputItem();
            // With the "double" parameter the result is cast to double, so Convert must return a
            // boxed double here; the value conversion below passes a null parameter and keeps the
            // result as object.
            gammaC.UpperLimit = (double)coeffConv.Convert(5d, typeof(double), "double", null);
            gammaC.LowerLimit = (double)coeffConv.Convert(0.1, typeof(double), "double", null);
            // SetParent links the leaf upward, while the downward link comes only when the
            // parent's SubItems are assigned after all leaves exist.
            gammaC.SetParent(par2_4_2_4);
            gammaC.SetTitle($"γc ({Resources.CodeValuesDictionary_persistent})");
            var gammaCVal = coeffConv.Convert(concreteSettings.GammaCPersistentTransient, typeof(double), null, null);
            gammaC.SetContent(gammaCVal, UnitsEnum.Coefficient);
            // nameof keeps the lookup name in step with the interface. GetProperty on an interface
            // type does not search inherited interfaces, so the property must be declared on
            // IConcreteSettings itself.
            gammaC.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.GammaCPersistentTransient)));
            // The order of adds decides the order of SubItems.
            IList<IHierarchicalItem> subItems2_1_1_1 = new List<IHierarchicalItem>() { gammaC };

            IHierarchicalItem gammadotC = new TextInputItem();
            gammadotC.UpperLimit = (double)coeffConv.Convert(5d, typeof(double), "double", null);
            gammadotC.LowerLimit = (double)coeffConv.Convert(0.1, typeof(double), "double", null);
            gammadotC.SetParent(par2_4_2_4);
            gammadotC.SetTitle($"γc ({Resources.CodeValuesDictionary_accidental1})");
            var gammadotCVal = coeffConv.Convert(concreteSettings.GammaCAccidental, typeof(double), null, null);
            gammadotC.SetContent(gammadotCVal, UnitsEnum.Coefficient);
            gammadotC.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.GammaCAccidental)));
            subItems2_1_1_1.Add(gammadotC);

            IHierarchicalItem gammaS = new TextInputItem();
            gammaS.UpperLimit = (double)coeffConv.Convert(5d, typeof(double), "double", null);
            gammaS.LowerLimit = (double)coeffConv.Convert(0.1, typeof(double), "double", null);
            gammaS.SetParent(par2_4_2_4);
            gammaS.SetTitle($"γs ({Resources.CodeValuesDictionary_persistent})");
            var gammaSVal = coeffConv.Convert(concreteSettings.GammaSPersistentTransient, typeof(double), null, null);
            gammaS.SetContent(gammaSVal, UnitsEnum.Coefficient);
            gammaS.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.GammaSPersistentTransient)));
            subItems2_1_1_1.Add(gammaS);

            IHierarchicalItem gammadotS = new TextInputItem();
            gammadotS.UpperLimit = (double)coeffConv.Convert(5d, typeof(double), "double", null);
            gammadotS.LowerLimit = (double)coeffConv.Convert(0.1, typeof(double), "double", null);
            gammadotS.SetParent(par2_4_2_4);
            gammadotS.SetTitle($"γs ({Resources.CodeValuesDictionary_accidental1})");
            var gammadotSVal = coeffConv.Convert(concreteSettings.GammaSAccidental, typeof(double), null, null);
            gammadotS.SetContent(gammadotSVal, UnitsEnum.Coefficient);
            gammadotS.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.GammaSAccidental)));
            subItems2_1_1_1.Add(gammadotS);

            // The list is copied into a new ObservableCollection, so later changes to the list do
            // not reach the parent.
            par2_4_2_4.SubItems = new ObservableCollection<IHierarchicalItem>(subItems2_1_1_1);

            return new ObservableCollection<IHierarchicalItem> {
                par2_4_2_4};
        }

        /// <summary>
        /// One root, "3.1.6 (1)", with αcc and αct, both limited to 0.1 to 2; these titles are
        /// fixed symbols with no translated resource text.
        /// </summary>
        public ObservableCollection<IHierarchicalItem> GetChapter3HierarchicalTree()
        {
            var par3_1_6 = new HierarchicalItem("3.1.6 (1)");

            var coeffConv = new CoeffConverter();
            IHierarchicalItem alphaCc = new TextInputItem();
            alphaCc.UpperLimit = (double)coeffConv.Convert(2d, typeof(double), "double", null);
            alphaCc.LowerLimit = (double)coeffConv.Convert(0.1, typeof(double), "double", null);
            alphaCc.SetParent(par3_1_6);
            alphaCc.SetTitle("αcc");
            var alphaCcVal = coeffConv.Convert(concreteSettings.AlphaCc, typeof(double), null, null);
            alphaCc.SetContent(alphaCcVal, UnitsEnum.Coefficient);
            alphaCc.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.AlphaCc)));
            IList<IHierarchicalItem> subItems2_1_1_1 = new List<IHierarchicalItem>() { alphaCc };

            IHierarchicalItem alphaCt = new TextInputItem();
            alphaCt.UpperLimit = (double)coeffConv.Convert(2d, typeof(double), "double", null);
            alphaCt.LowerLimit = (double)coeffConv.Convert(0.1, typeof(double), "double", null);
            alphaCt.SetParent(par3_1_6);
            alphaCt.SetTitle("αct");
            var alphaCtVal = coeffConv.Convert(concreteSettings.AlphaCt, typeof(double), null, null);
            alphaCt.SetContent(alphaCtVal, UnitsEnum.Coefficient);
            alphaCt.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.AlphaCt)));
            subItems2_1_1_1.Add(alphaCt);
            par3_1_6.SubItems = new ObservableCollection<IHierarchicalItem>(subItems2_1_1_1);

            return new ObservableCollection<IHierarchicalItem> {
                par3_1_6
            };
        }

        /// <summary>
        /// One root, "6.2.3 (2)", with a single strut angle leaf whose bounds are given in degrees
        /// and then converted.
        /// </summary>
        public ObservableCollection<IHierarchicalItem> GetChapter6HierarchicalTree()
        {
            var par622 = new HierarchicalItem("6.2.3 (2)");

            var angleConv = new AngleConverter();
            IHierarchicalItem strutAngle = new TextInputItem();
            // The degree bounds become radians before the AngleConverter sees them: 45° gives
            // about 0.7854 and, below, 21.5° gives about 0.3752.
            strutAngle.UpperLimit = (double)angleConv.Convert(Conversions.DegreesToRadians(45d), typeof(double), "double", null);
            strutAngle.LowerLimit = (double)angleConv.Convert(Conversions.DegreesToRadians(21.5), typeof(double), "double", null);
            strutAngle.SetParent(par622);
            // The unit sign comes from the shared UnitDataControler instance as it is at call
            // time, so the title shows whatever angle unit is selected when the tree is built.
            var angleUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Angle);
            strutAngle.SetTitle($"{Resources.TheConcreteStrutAngle} [{angleUnit.SelectedUnit.Sign}]");
            // The stored StrutAngle goes into the converter without DegreesToRadians, while the
            // limits above are converted first.
            var strutAngleVal = angleConv.Convert(concreteSettings.StrutAngle, typeof(double), null, null);
            strutAngle.SetContent(strutAngleVal, UnitsEnum.Coefficient);
            strutAngle.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.StrutAngle)));
            IList<IHierarchicalItem> subItems622 = new List<IHierarchicalItem>() { strutAngle };
            par622.SubItems = new ObservableCollection<IHierarchicalItem>(subItems622);

            return new ObservableCollection<IHierarchicalItem> {
                par622
                };
        }

        /// <summary>
        /// Three sibling roots, "7.2 (2)", "7.2 (3)" and "7.2 (5)", each with one leaf (k1, k2, k3)
        /// limited to 0.1 to 2; a single converter serves all three.
        /// </summary>
        public ObservableCollection<IHierarchicalItem> GetChapter7HierarchicalTree()
        {
            var par7_2_2 = new HierarchicalItem("7.2 (2)");

            var coeffConv = new CoeffConverter();
            IHierarchicalItem k1 = new TextInputItem();
            k1.UpperLimit = (double)coeffConv.Convert(2d, typeof(double), "double", null);
            k1.LowerLimit = (double)coeffConv.Convert(0.1, typeof(double), "double", null);
            k1.SetParent(par7_2_2);
            k1.SetTitle("k1");
            var k1Val = coeffConv.Convert(concreteSettings.K1, typeof(double), null, null);
            k1.SetContent(k1Val, UnitsEnum.Coefficient);
            k1.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.K1)));
            IList<IHierarchicalItem> subItems2_1_1_1 = new List<IHierarchicalItem>() { k1 };

            par7_2_2.SubItems = new ObservableCollection<IHierarchicalItem>(subItems2_1_1_1);

            var par7_2_3 = new HierarchicalItem("7.2 (3)");
            IHierarchicalItem k2 = new TextInputItem();
            k2.UpperLimit = (double)coeffConv.Convert(2d, typeof(double), "double", null);
            k2.LowerLimit = (double)coeffConv.Convert(0.1, typeof(double), "double", null);
            k2.SetParent(par7_2_3);
            k2.SetTitle("k2");
            var k2Val = coeffConv.Convert(concreteSettings.K2, typeof(double), null, null);
            k2.SetContent(k2Val, UnitsEnum.Coefficient);
            k2.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.K2)));
            // Reassigning the variable to a new list leaves the "7.2 (2)" children untouched,
            // because that parent already holds its own copied collection.
            subItems2_1_1_1 = new List<IHierarchicalItem>() { k2 };
            par7_2_3.SubItems = new ObservableCollection<IHierarchicalItem>(subItems2_1_1_1);

            var par7_2_5 = new HierarchicalItem("7.2 (5)");
            IHierarchicalItem k3 = new TextInputItem();
            k3.UpperLimit = (double)coeffConv.Convert(2d, typeof(double), "double", null);
            k3.LowerLimit = (double)coeffConv.Convert(0.1, typeof(double), "double", null);
            k3.SetParent(par7_2_5);
            k3.SetTitle("k3");
            var k3Val = coeffConv.Convert(concreteSettings.K3, typeof(double), null, null);
            k3.SetContent(k3Val, UnitsEnum.Coefficient);
            k3.SetPropertyInfo(typeof(IConcreteSettings).GetProperty(nameof(IConcreteSettings.K3)));
            // Same pattern for k3: a fresh list, copied into the "7.2 (5)" parent.
            subItems2_1_1_1 = new List<IHierarchicalItem>() { k3 };
            par7_2_5.SubItems = new ObservableCollection<IHierarchicalItem>(subItems2_1_1_1);

            // The roots come back in paragraph order, as siblings with no common parent.
            return new ObservableCollection<IHierarchicalItem> {
                par7_2_2,
                par7_2_3,
                par7_2_5
                };
        }
    }
}
