/*
 * Builds two solver settings trees from an injected solver settings object, one for GMNA and one
 * for thermal analysis. Each tree is a list of group items whose SubItems hold input rows, and
 * every row gets a title, a display value and the PropertyInfo of the solver setting it edits.
 * Length settings show the small-length unit sign, pass through a PLConverter and are titled with
 * the reciprocal of that unit's Convert(1). Count settings are passed as stored, with a scale of
 * 1. The GMNA rows carry upper and lower limits, while the thermal rows carry none and bind to the
 * FR properties.
 */
using GALVENO.Common.UnitConverters;
using GALVENO.Units;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Properties;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Text;

namespace PrideZa.SettingsUI.Views.HierarchicalThree
{
    public class SolverHierarchicalTreeFactory
    {
        GALVENO.ApplicationSettings.Solver.ISolverSettings solverSettings;
        /// <summary>
        /// The small-length unit item is fetched once per factory and used for every length row in
        /// both trees.
        /// </summary>
        readonly IUnitsDataItem lenUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Length_Small);
        PLConverter plc = new PLConverter();

        public SolverHierarchicalTreeFactory(GALVENO.ApplicationSettings.Solver.ISolverSettings solverSettings)
        {
            this.solverSettings = solverSettings;
        }


        /// <summary>
        /// Returns four groups in fixed order: crt section mesh, steel section mesh, longitudinal
        /// section distance and load substeps. Each group collects its rows in a List first, then
        /// copies them into an ObservableCollection for SubItems.
        /// </summary>
        public ObservableCollection<IHierarchicalItem> GetGmnaHierarchicalTree()
        {
            //SectionalMeshCrtSteelElems
            var sectionalMeshCrtSteelElems = new HierarchicalItem(Resources.SectionalMeshCrtElems);

            var crtSect_MaxElemSize_Match = new TextInputItem();
            // Limits are plain numbers and are not scaled by lenUnit the way the title is; here
            // they are 5 to 500 for the crt section maximum element size.
            crtSect_MaxElemSize_Match.UpperLimit = 500;
            crtSect_MaxElemSize_Match.LowerLimit = 5;
            crtSect_MaxElemSize_Match.SetParent(sectionalMeshCrtSteelElems);
            // The scale is 1 / Convert(1) of the small-length unit; for example, a factor of 0.1
            // gives 10.
            crtSect_MaxElemSize_Match.SetTitle(Resources.MaxElemSize + " [" + lenUnit.SelectedUnit.Sign + "]", (1 / lenUnit.SelectedUnit.Convert(1)));
            // The stored length goes through PLConverter with a null parameter, and the result is
            // passed with UnitsEnum.None because it is already converted.
            object crtSect_MaxElemSize_Match_val = new PLConverter().Convert(solverSettings.CrtSectMeshMaxElemSize, typeof(double), null, null);
            crtSect_MaxElemSize_Match.SetContent(crtSect_MaxElemSize_Match_val, UnitsEnum.None);

            // The PropertyInfo names the ISolverSettings member this row edits; with nameof, a
            // renamed member becomes a compile error instead of a null PropertyInfo.
            crtSect_MaxElemSize_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.CrtSectMeshMaxElemSize)));

            // Rows are added in display order. The list is copied when SubItems is assigned, so
            // later changes to the list would not show.
            IList<IHierarchicalItem> list = new List<IHierarchicalItem> { crtSect_MaxElemSize_Match };

            var crtSect_MinElemNum_Match = new TextInputItem();
            // The count range is 4 to 100 elements.
            crtSect_MinElemNum_Match.UpperLimit = 100;
            crtSect_MinElemNum_Match.LowerLimit = 4;
            crtSect_MinElemNum_Match.SetParent(sectionalMeshCrtSteelElems);
            // Count rows show no unit sign and use a title scale of 1.
            crtSect_MinElemNum_Match.SetTitle(Resources.MinElemNum, 1);
            // The count is handed over as stored, without a converter.
            crtSect_MinElemNum_Match.SetContent(solverSettings.CrtSectMeshMinElemNum, UnitsEnum.None);

            crtSect_MinElemNum_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.CrtSectMeshMinElemNum)));
            list.Add(crtSect_MinElemNum_Match);
            // SubItems is set only after both rows are in the list, because the collection copies
            // the list at this point.
            sectionalMeshCrtSteelElems.SubItems = new ObservableCollection<IHierarchicalItem>(list);


            // The top-level list starts with the crt section group, and the remaining groups are
            // appended in order below.
            var mainItemList = new ObservableCollection<IHierarchicalItem>() { sectionalMeshCrtSteelElems };

            // SectionalMeshSteelElems
            var sectionalMeshSteelElems = new HierarchicalItem(Resources.SectionalMeshSteelElems);

            var steelSect_MaxElemSize_Match = new TextInputItem();
            // Steel section maximum element size accepts 1 to 100, a narrower range than the crt
            // section's 5 to 500.
            steelSect_MaxElemSize_Match.UpperLimit = 100;
            steelSect_MaxElemSize_Match.LowerLimit = 1;
            steelSect_MaxElemSize_Match.SetParent(sectionalMeshSteelElems);
            steelSect_MaxElemSize_Match.SetTitle(Resources.SteelSectMeshMaxElemSize + " [" + lenUnit.SelectedUnit.Sign + "]", (1 / lenUnit.SelectedUnit.Convert(1)));
            object steelSect_MaxElemSize_Match_val = new PLConverter().Convert(solverSettings.SteelSectMeshMaxElemSize, typeof(double), null, null);
            steelSect_MaxElemSize_Match.SetContent(steelSect_MaxElemSize_Match_val, UnitsEnum.None);

            steelSect_MaxElemSize_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.SteelSectMeshMaxElemSize)));

            IList<IHierarchicalItem> steelList = new List<IHierarchicalItem> { steelSect_MaxElemSize_Match };

            var steelSect_MinElemNum_Match = new TextInputItem();
            steelSect_MinElemNum_Match.UpperLimit = 100;
            // Steel section minimum element count accepts 2 to 100.
            steelSect_MinElemNum_Match.LowerLimit = 2;
            steelSect_MinElemNum_Match.SetParent(steelSect_MinElemNum_Match);
            steelSect_MinElemNum_Match.SetTitle(Resources.SteelSectMeshMinElemNum, 1);
            steelSect_MinElemNum_Match.SetContent(solverSettings.SteelSectMeshMinElemNum, UnitsEnum.None);
            steelSect_MinElemNum_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.SteelSectMeshMinElemNum)));
            steelList.Add(steelSect_MinElemNum_Match);
            sectionalMeshSteelElems.SubItems = new ObservableCollection<IHierarchicalItem>(steelList);

            mainItemList.Add(sectionalMeshSteelElems);

            //  LongDirSectDist            
            var longDirSectDist = new HierarchicalItem(Resources.LongDirSectDist);

            var ldsd_MaxSectDist_Match = new TextInputItem();
            // Maximum section distance accepts 50 to 1000, the highest upper limit in this tree.
            ldsd_MaxSectDist_Match.UpperLimit = 1000;
            ldsd_MaxSectDist_Match.LowerLimit = 50;
            ldsd_MaxSectDist_Match.SetParent(ldsd_MaxSectDist_Match);
            ldsd_MaxSectDist_Match.SetTitle(Resources.MaxSectDist + " [" + lenUnit.SelectedUnit.Sign + "]", (1 / lenUnit.SelectedUnit.Convert(1)));
            object ldsd_MaxSectDist_Match_val = new PLConverter().Convert(solverSettings.LongDirMaxSectDist, typeof(double), null, null);
            ldsd_MaxSectDist_Match.SetContent(ldsd_MaxSectDist_Match_val, UnitsEnum.None);

            ldsd_MaxSectDist_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.LongDirMaxSectDist)));

            IList<IHierarchicalItem> ldsd_list = new List<IHierarchicalItem> { ldsd_MaxSectDist_Match };

            var ldsd_MinSectNum = new TextInputItem();
            ldsd_MinSectNum.UpperLimit = 100;
            // Minimum section count accepts 5 to 100.
            ldsd_MinSectNum.LowerLimit = 5;
            ldsd_MinSectNum.SetParent(ldsd_MinSectNum);
            ldsd_MinSectNum.SetTitle(Resources.MinSectNum, 1);
            ldsd_MinSectNum.SetContent(solverSettings.LongDirMinSectNum, UnitsEnum.None);
            ldsd_MinSectNum.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.LongDirMinSectNum)));
            ldsd_list.Add(ldsd_MinSectNum);
            longDirSectDist.SubItems = new ObservableCollection<IHierarchicalItem>(ldsd_list);


            mainItemList.Add(longDirSectDist);
            //LoadSubsteps

            var loadSubsteps = new HierarchicalItem(Resources.LoadSubsteps);

            var ls_LoadIncremNum_Match = new TextInputItem();
            ls_LoadIncremNum_Match.UpperLimit = 100;
            ls_LoadIncremNum_Match.LowerLimit = 1;
            ls_LoadIncremNum_Match.SetParent(loadSubsteps);
            ls_LoadIncremNum_Match.SetTitle(Resources.LoadIncremNum, 1);
            ls_LoadIncremNum_Match.SetContent(solverSettings.LoadIncremNum, UnitsEnum.None);
            ls_LoadIncremNum_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.LoadIncremNum)));
            // This is the only row set to Enabled = false in either tree; its value and
            // PropertyInfo are still set.
            ls_LoadIncremNum_Match.Enabled = false;
            IList<IHierarchicalItem> ls_list = new List<IHierarchicalItem> { ls_LoadIncremNum_Match };


            loadSubsteps.SubItems = new ObservableCollection<IHierarchicalItem>(ls_list);
            // The load substeps group holds this single row.
            mainItemList.Add(loadSubsteps);


            return mainItemList;
        }

        /// <summary>
        /// Returns two groups that match the first two GMNA groups. Every row here is a
        /// CostTextInputItem bound to an FR setting, and no UpperLimit or LowerLimit is set. There
        /// are no section-distance or load-substep groups.
        /// </summary>
        public ObservableCollection<IHierarchicalItem> GetThermAnalysisHierarchicalTree()
        {
            //SectionalMeshCrtSteelElems
            var sectionalMeshCrtSteelElems = new HierarchicalItem(Resources.SectionalMeshCrtElems);

            var crtSect_MaxElemSizeFR_Match = new CostTextInputItem();
            crtSect_MaxElemSizeFR_Match.SetParent(sectionalMeshCrtSteelElems);
            crtSect_MaxElemSizeFR_Match.SetTitle(Resources.MaxElemSize + " [" + lenUnit.SelectedUnit.Sign + "]", (1 / lenUnit.SelectedUnit.Convert(1)));

            // This follows the same conversion path as the GMNA length rows: PLConverter with a
            // null parameter, then UnitsEnum.None.
            object crtSect_MaxElemSizeFR_Match_val = new PLConverter().Convert(solverSettings.CrtSectMeshMaxElemSizeFR, typeof(double), null, null);
            crtSect_MaxElemSizeFR_Match.SetContent(crtSect_MaxElemSizeFR_Match_val, UnitsEnum.None);

            crtSect_MaxElemSizeFR_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.CrtSectMeshMaxElemSizeFR)));

            IList<IHierarchicalItem> list = new List<IHierarchicalItem> { crtSect_MaxElemSizeFR_Match };

            var crtSect_MinElemNumFR_Match = new CostTextInputItem();
            crtSect_MinElemNumFR_Match.SetParent(sectionalMeshCrtSteelElems);
            crtSect_MinElemNumFR_Match.SetTitle(Resources.MinElemNum, 1);
            // The FR count is passed as stored, with a title scale of 1.
            crtSect_MinElemNumFR_Match.SetContent(solverSettings.CrtSectMeshMinElemNumFR, UnitsEnum.None);

            crtSect_MinElemNumFR_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.CrtSectMeshMinElemNumFR)));

            list.Add(crtSect_MinElemNumFR_Match);

            sectionalMeshCrtSteelElems.SubItems = new ObservableCollection<IHierarchicalItem>(list);

            var mainItemList = new ObservableCollection<IHierarchicalItem>() { sectionalMeshCrtSteelElems };

            // SectionalMeshSteelElems
            var sectionalMeshSteelElems = new HierarchicalItem(Resources.SectionalMeshSteelElems);


            // This is the steel section maximum element size for thermal analysis, converted the
            // same way as the crt section row above.
            var steelSect_MaxElemSizeFR_Match = new CostTextInputItem();
            steelSect_MaxElemSizeFR_Match.SetParent(sectionalMeshSteelElems);
            steelSect_MaxElemSizeFR_Match.SetTitle(Resources.SteelSectMeshMaxElemSize + " [" + lenUnit.SelectedUnit.Sign + "]", (1 / lenUnit.SelectedUnit.Convert(1)));
            object steelSect_MaxElemSize_Match_val = new PLConverter().Convert(solverSettings.SteelSectMeshMaxElemSizeFR, typeof(double), null, null);
            steelSect_MaxElemSizeFR_Match.SetContent(steelSect_MaxElemSize_Match_val, UnitsEnum.None);

            steelSect_MaxElemSizeFR_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.SteelSectMeshMaxElemSizeFR)));

            IList<IHierarchicalItem> steelList = new List<IHierarchicalItem> { steelSect_MaxElemSizeFR_Match };

            var steelSect_MinElemNumFR_Match = new CostTextInputItem();
            steelSect_MinElemNumFR_Match.SetParent(steelSect_MinElemNumFR_Match);
            steelSect_MinElemNumFR_Match.SetTitle(Resources.SteelSectMeshMinElemNum, 1);
            steelSect_MinElemNumFR_Match.SetContent(solverSettings.SteelSectMeshMinElemNumFR, UnitsEnum.None);


            steelSect_MinElemNumFR_Match.SetPropertyInfo(typeof(GALVENO.ApplicationSettings.Solver.ISolverSettings).GetProperty(nameof(GALVENO.ApplicationSettings.Solver.ISolverSettings.SteelSectMeshMinElemNumFR)));
            steelList.Add(steelSect_MinElemNumFR_Match);
            // SubItems is assigned after both FR rows are added.
            sectionalMeshSteelElems.SubItems = new ObservableCollection<IHierarchicalItem>(steelList);

            mainItemList.Add(sectionalMeshSteelElems);

            // mainItemList holds the two groups, with the crt section group first.
            return mainItemList;
        }
    }
}
