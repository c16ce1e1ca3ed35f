/*
 * Builds rib pre-design command data for a connection. Design calls GetCmdData, which stores the
 * rib parameters, the column and the target part in fields. It then takes the parameters' own
 * RibData and runs the pre-design pass, first filling defaults through
 * CalculateInitDesignEquations unless the type is Predesign. The pre-design pass reads the base
 * plate named by the rib's ToComponent, picks a governing weld stress and sets the material names.
 * Both equation methods read the fields, so GetCmdData must run first on the same instance.
 */
using GALVENO.ApplicationSettings.PreDesign;
using CI.HelpersCommon.Diagnostics;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Logic;
using SyneLin.Connections.Logic.Formulas;
using SyneLin.Connections.Model;
using SyneLin.Connections.PDesign;
using SyneLin.OpenModel;
using System;
using System.Linq;

namespace SyneLin.Connections.PDesign
{
    public class RibStrategy : PDStrategyBase
    {
        /// <summary>
        /// The predesign settings
        /// </summary>
        private readonly GALVENO.ApplicationSettings.PreDesign.IPDSettings PDSettings;

        /// <summary>
        /// Set by GetCmdData; its Id selects the welds examined in CalculatePreDesignEquations.
        /// </summary>
        private IRibParam RibParam;

        /// <summary>
        /// Column resolved from RibParam; CalculateInitDesignEquations reads its base plates and
        /// bounding box.
        /// </summary>
        private IConnectedBeam col;

        private IConnectionPart ribPart;

        /// <summary>
        /// Initializes a new instance of the <see cref="RibStrategy"/> class.
        /// </summary>
        /// <param name="pDSettings">The p d settings.</param>
        public RibStrategy(GALVENO.ApplicationSettings.PreDesign.IPDSettings pDSettings)
        {
            this.PDSettings = pDSettings;
        }

        /// <summary>
        /// Designs the specified p d input.
        /// </summary>
        /// <param name="pDInput">The p d input.</param>
        /// <param name="preDesignType">Type of the pre design.</param>
        /// <returns>IPDDesignData.</returns>
        public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
        {
            IPDDesignData result = null;
            // Any exception from GetCmdData is caught here, so a failure returns null rather than
            // throwing; a null command from GetCmdData still produces a PDDesignData.
            try
            {
                var cmd = this.GetCmdData(pDInput, preDesignType);
                var pd = new PDDesignData();

                pd.SetCommands(cmd);
                result = pd;
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Gets the command data.
        /// </summary>
        /// <param name="pDInput">The p d input.</param>
        /// <param name="preDesignType">Type of the pre design.</param>
        /// <returns>IConnectionCmdData.</returns>
        public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
        {
            // Parameters of another type make the cast null, which is raised as a thrown warning.
            this.RibParam = this.GetBasicPartParam(pDInput) as IRibParam;
            if (this.RibParam == null)
            {
                throw StatLogger.Warning($"Pre-design type = {preDesignType} was chosen for {typeof(IRibParam)}");
            }

            this.col = this.GetColumn(this.RibParam);
            this.ribPart = this.GetToComponent(this.RibParam);

            RibData newCmd = null;
            // Parameters that do not carry RibData leave newCmd null. If the first of two passes
            // succeeds and the second throws, the object filled by the first pass is returned.
            if (this.RibParam is ICommandData<RibData> command)
            {
                try
                {
                    // Any type other than Predesign runs the default fill first; the pre-design
                    // pass then overwrites Material from the base plate.
                    if (preDesignType == PreDesignType.Predesign)
                    {
                        newCmd = this.CalculatePreDesignEquations(command.GetCommandData(), pDInput);
                    }
                    else
                    {
                        newCmd = this.CalculateInitDesignEquations(command.GetCommandData(), pDInput);
                        newCmd = this.CalculatePreDesignEquations(newCmd, pDInput);
                    }
                }
                catch (Exception)
                {
                }
            }

            return newCmd;
        }

        public RibData CalculateInitDesignEquations(RibData newRibData, IPDInput pDInput)
        {
            // Material text comes from the first base plate's steel yield strength, so an Fy of
            // 355 gives "S 355"; a non-steel material leaves the existing value.
            var material = this.col.GetBasePlates().First()?.Material;
            if (material is IMatSteel matSteel)
            {
                newRibData.Material = string.Format("S {0}", matSteel.Fy);
            }

            newRibData.PlateSideCode = PlateSideCode.BothSides;
            newRibData.PositionCode = PositionCode.Center;
            newRibData.PlateShapeCode = PlateShapeCode.Triangular;
            newRibData.GetWeldData().WeldTypeCode = WeldTypeCode.Fillet;

            // Grinding angles are fractions of the column box height: a height of 0.45 gives 0.2
            // and 0.3.
            var colBox = this.col.CircumscribedBox;
            newRibData.GrindingAngle1 = new StatValue(colBox.Height / 2.25, PDSettings.VecAngle, string.Empty);
            newRibData.GrindingAngle2 = new StatValue(colBox.Height / 1.5, PDSettings.VecAngle, string.Empty);

            // Both throats get the same value, chosen by the thickness rounding preference.
            var thickness1 = PDSettings.VecThickness == PreferredRounding.Imperial ? 0.0254 : 0.02;
            newRibData.Throat1 = thickness1;
            newRibData.Throat2 = thickness1;

            return newRibData;
        }

        public RibData CalculatePreDesignEquations(RibData newRibData, IPDInput pDInput)
        {
            // ToComponent is split into a beam id and a plate id that locate the base plate. If
            // either lookup fails, GrindingDistance1 is left unchanged and Material later becomes
            // empty.
            GetToComponent(newRibData.ToComponent, out int id1, out int id2);
            var basedBeam = this.GetConnectedBeams(this.GetComponent(pDInput))?.Values.FirstOrDefault(c1 => c1.Id == id1);
            var basedPlate = basedBeam?.GetBasePlates().FirstOrDefault(c2 => c2.Id == id2);
            if (basedPlate != null)
            {
                newRibData.GrindingDistance1 = new StatValue(basedPlate.Height, this.PDSettings.VecLength, "HEIGHT");
            }

            IWeld selectedRowWeld = null;
            // Only welds whose Id equals the rib parameter's Id are considered. With none, Sigma_x
            // is not touched and the weld material falls back to the rib material.
            var welds = this.GetWelds(this.GetJoint(pDInput)).Where(w => w.Id == this.RibParam.Id);

            if (welds.Any())
            {
                var validWelds = welds.Where(w => w.WeldType == WeldTypeCode.Butt).ToList();

                // When every matching weld is a butt weld, only the first one whose second welded
                // item is a member plate is used. Its stress replaces Sigma_x only when it is not
                // null.
                if (validWelds.Count == welds.Count())
                {
                    var singleWeld = validWelds.Find(w => w.GetWeldedPlates()[1] is IPlate p && p.MemberType == MemberTypeId.Member_Plate);
                    var singleWeldPlate = singleWeld?.GetWeldedPlates()[1] as IPlate;

                    if (singleWeldPlate != null && singleWeld.GetWeldedPlates()[0] is IPlate)
                    {
                        // The plate receives the rib material before the stresses are computed, so
                        // the result reflects it.
                        singleWeldPlate.Material = newRibData.GetMaterial();
                        var stress = singleWeld.GetMaxStresses(this.PDSettings, pDInput.CodeType, WeldDesignApproach.Standard, WeldLoadType.Static);

                        newRibData.GetWeldData().Sigma_x = stress ?? newRibData.GetWeldData().Sigma_x;
                        selectedRowWeld = singleWeld;
                    }
                }
                else
                {
                    // Otherwise, non-butt welds joining two plates are scanned for the largest max
                    // stress. A new value must exceed the current maximum by more than 1e-10, so
                    // ties keep the earlier weld. If no stress is positive, Sigma_x becomes 0 and
                    // no weld is selected.
                    double gWRatioMax = 0.0;

                    foreach (var weld in welds)
                    {
                        if (weld.GetWeldedPlates().Length != 2 || weld.WeldType == WeldTypeCode.Butt)
                        {
                            continue;
                        }

                        if (!(weld.GetWeldedPlates()[1] is IPlate plate && plate.MemberType == MemberTypeId.Member_Plate))
                        {
                            continue;
                        }

                        plate.Material = newRibData.GetMaterial();
                        var stress = weld.GetMaxStresses(this.PDSettings, pDInput.CodeType, WeldDesignApproach.Standard, WeldLoadType.Static);
                        if (stress.HasValue && stress.Value - gWRatioMax > 1e-10)
                        {
                            gWRatioMax = stress.Value;
                            selectedRowWeld = weld;
                        }
                    }

                    newRibData.GetWeldData().Sigma_x = gWRatioMax;
                }
            }

            var material = basedPlate?.Material;
            // Material is recomputed from the base plate, replacing any value from the default
            // fill; without a steel base plate it becomes empty.
            newRibData.Material = material is IMatSteel matSteel ? string.Format("S {0}", matSteel.Fy) : string.Empty;

            if (string.IsNullOrEmpty(newRibData.GetWeldData().Material))
            {
                // An existing weld material is kept. Otherwise the selected weld's material name
                // is used, falling back to the rib material when no weld was selected or the name
                // is null.
                newRibData.GetWeldData().Material = selectedRowWeld?.GetMaterialName(out IMaterial mat) ?? newRibData.Material;
            }

            return newRibData;
        }
    }
}
