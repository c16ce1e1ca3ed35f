/*
 * Builds plate-opening command data for a connection's pre-design and wraps it as design data.
 * Design calls GetCmdData, which reads the opening parameter and stores it, its beam and its plate
 * in fields. The calculation methods and IsWeldOfOpening read those fields, so they are valid only
 * after GetCmdData has run. For the Predesign type only the opening geometry is computed. Other
 * types first set the weld throat and then compute the geometry on the same data.
 */
using System;
using GALVENO.ApplicationSettings.PreDesign;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using System.Linq;
using CI.Internal;

namespace SyneLin.Connections.PDesign
{
    public class OpeningStrategy : PDStrategyBase
    {
        private readonly IPDSettings pDSettings;
        /// <summary>
        /// Overwritten by each GetCmdData call and shared with the calculation methods that follow
        /// it.
        /// </summary>
        private IPlateOpeningParam iPlateOpeningParam;
        private IConnectedBeam beam;
        private IPlate plate;
        public OpeningStrategy(IPDSettings pDSettings)
        {
            this.pDSettings = pDSettings;
        }

        public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
        {
            // Stays null when GetCmdData or DesignData throws, because the catch below discards
            // the exception.
            IPDDesignData result = null;

            try
            {
                var cmdPreDesign = this.GetCmdData(pDInput, this.pDSettings, preDesignType);

                var pDDesignData = new PDDesignData();
                pDDesignData.DesignData(cmdPreDesign);

                result = pDDesignData;
            }
            catch (Exception)
            {
            }

            return result;
        }

        public IConnectionCmdData GetCmdData(IPDInput pDInput, IPDSettings pDSettings, PreDesignType preDesignType)
        {
            iPlateOpeningParam = pDInput.GetParameter() as IPlateOpeningParam;
            // Design catches this exception and returns null.
            if (iPlateOpeningParam == null)
                throw new InvalidOperationException(nameof(preDesignType) + preDesignType + ": Invalid input operation");
            beam = iPlateOpeningParam.GetBeam();
            plate = iPlateOpeningParam.GetPlate();
            PlateOpeningData calculatedCmdData = null;
            // When the parameter carries no PlateOpeningData, the method returns null, which is
            // then passed on to DesignData.
            if (iPlateOpeningParam is ICommandData<PlateOpeningData> cmdData)
            {
                try
                {
                    // CalculateInitDesignEquations never writes WeldData, so on this path the
                    // throat set by CalculatePreDesignEquations survives.
                    if (preDesignType == PreDesignType.Predesign)
                    {
                        calculatedCmdData = CalculateInitDesignEquations(cmdData.Data, pDInput);
                    }
                    else
                    {
                        calculatedCmdData = CalculatePreDesignEquations(cmdData.Data, pDInput);
                        calculatedCmdData = CalculateInitDesignEquations(calculatedCmdData, pDInput);
                    }
                }
                catch (Exception)
                {
                }
            }

            return calculatedCmdData;
        }

        public PlateOpeningData CalculateInitDesignEquations(
            PlateOpeningData newPlateOpeningData,
            IPDInput pDInput)
        {
            IPlate openingPlate = plate;
            // When the chosen plate has bolts, the opening moves to the beam's first plate without
            // bolts, and the command input links it to that beam and plate; without such a plate
            // it stays on the chosen plate.
            if (plate.PartType != ConnectionPartType.PlateWithNoBolt)
            {
                // Falls back to the chosen plate when the beam or its plate collection is null, or
                // when every plate on it has bolts.
                openingPlate = beam?.Plates?.Values?.FirstOrDefault(x => x.PartType == ConnectionPartType.PlateWithNoBolt) ?? plate;
                if (openingPlate != plate)
                {
                    // For example, beam Id 5 and plate Id 7 give "3:5:7;".
                    var offset = string.Format("3:{0}:{1};", beam.Id, openingPlate.Id);
                    newPlateOpeningData.CmdInput = offset;
                }
            }

            newPlateOpeningData.CalculationCase = 8;
            double t = openingPlate.Geometry.Thickness;
            // The sizes scale with the opening plate's thickness, so t = 12 gives Phi_w = 8 and
            // Phi_ll = 18, both passed through GetValueToMM with the default length unit.
            double phiw = t * 2 / 3;
            newPlateOpeningData.Phi_w = phiw.GetValueToMM(pDSettings.DefaultLengthUnit, "Length_Label");
            double phill = t * 1.5;
            newPlateOpeningData.Phi_ll = phill.GetValueToMM(pDSettings.DefaultLengthUnit, "Length_Label");
            newPlateOpeningData.B = 0;
            newPlateOpeningData.IsHole = false;
            newPlateOpeningData.Delta_w = openingPlate.DefaultAccuracy.GetValueToMM(pDSettings.DefaultLengthUnit, "Length_Label");
            // Delta_ll is five times the accuracy used for Delta_w, so an accuracy of 1 gives 1
            // and 5.
            newPlateOpeningData.Delta_ll = (openingPlate.DefaultAccuracy * 5).GetValueToMM(pDSettings.DefaultLengthUnit, "Length_Label");
            return newPlateOpeningData;
        }

        public PlateOpeningData CalculatePreDesignEquations(
            PlateOpeningData newPlateOpeningData,
            IPDInput pDInput)
        {
            // Takes the first weld bound to the opening's connected object. With no such weld, or
            // no weld collection, the data is returned unchanged.
            var weld = pDInput.Connection.Welds?.Values?.Where(IsWeldOfOpening).FirstOrDefault();
            if (weld != null)
            {
                double? thickness = CalculateWeldNominalThickness(weld, pDSettings, pDInput.CodeSetting, WeldDesignApproach.Standard, WeldLoadType.Shear, double.NaN, null);
                // A null nominal thickness keeps the throat value the data already had.
                newPlateOpeningData.WeldData.FilletWeldEffectiveThroat = thickness ?? newPlateOpeningData.WeldData.FilletWeldEffectiveThroat;
            }

            return newPlateOpeningData;
        }

        private bool IsWeldOfOpening(IWeld weld)
        {
            // The object casts force reference equality, so only the very same instance matches.
            return weld.ConnectedObject == (object)iPlateOpeningParam.ConnectedObject;
        }
    }
}
