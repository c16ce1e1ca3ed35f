/*
 * Draws a plate coloured by its check result. With temperature drawing on, the temperature colour
 * is used. Otherwise the result value is banded red, orange, green-yellow or light gray, with
 * limits that depend on the plate material.
 */
namespace SyneLin.ResultsConnectionPresenter
{
	using System;
	using System.Windows.Media;

	using GALVENO;
	using GALVENO.StructModel.Libraries.Material;
	using GALVENO.Results.Presenter;

	using SyneLin.ConnectionPresenter;
	using SyneLin.Connections.Model;
	using SyneLin.WsBase.SharedSettings;

	internal class PlateCheckPresenter : PlatePresenter
    {
        private CheckResultVM myCheckResult = null;
        private IConnectionPresenterSetup myConnectionPresentSetup = null;
        private IResultsData myResultsData = null;

        public PlateCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, GALVENO.Results.Presenter.IResultsData resultsData, CheckResultVM checkResult)
            : base(connectionPresentSetup, checkResult.Subject as IPlate, true)
        {
            myCheckResult = checkResult;
            myConnectionPresentSetup = connectionPresentSetup;
            myResultsData = resultsData;
        }

        public override System.Windows.Media.Color Color
        {
            get
            {
                if (myConnectionPresentSetup.DrawTemperature)
                    return TemperaturePresenterOperatins.TempColor(myCheckResult);
                
                
                GALVENO.StructModel.Libraries.Material.IMatSteel steel;
                System.Windows.Media.Color result;

                double limitUC, warningUC, optimalUC;

                // Concrete plates are banded by unity check, with 1.0 as the limit and the results
                // data's warning and optimal levels below it.
                if ((myCheckResult.Subject as IPlate).Material is IMatConcrete)
                {
                    limitUC = 1.0;
                    warningUC = myResultsData.WarnCheckLevel;
                    optimalUC = myResultsData.OptimalCheckLevel;
                }
                else 
                {
                    steel = (myCheckResult.Subject as IPlate).Material as GALVENO.StructModel.Libraries.Material.IMatSteel;
                    // Steel plates are banded by plastic strain, with separate limits for
                    // high-strength steel. A material that is neither concrete nor steel takes the
                    // ordinary strain limits.
                    if (steel != null && steel.IsHighStrengthSteel())
                    {
                        limitUC = myResultsData.LimitPlasticStrainForHighStrengthSteel;
                        warningUC = myResultsData.WarningPlasticStrainForHighStrengthSteel;
                    }
                    else
                    {
                        limitUC = myResultsData.LimitPlasticStrain;
                        warningUC = myResultsData.WarnPlasticStrain;
                    }

                    // Any strain of at least 1e-6 is green-yellow, so only plates with practically
                    // no strain stay light gray.
                    optimalUC = 0.000001;
                }

                // The first match wins. With a strain limit of 0.05 and a warning level of 0.04, a
                // value of 0.045 gives orange.
                if (myCheckResult.UC >= limitUC)
                    result = System.Windows.Media.Colors.Red;
                else if (myCheckResult.UC >= warningUC)
                    result = System.Windows.Media.Colors.Orange;
                else if (myCheckResult.UC >= optimalUC)
                    result = System.Windows.Media.Colors.GreenYellow;
                else
                    result = System.Windows.Media.Colors.LightGray;

                // Translucency is applied only when the palette asks for the 45 setting.
                if(myConnectionPresentSetup.PaletteSetting.TransparencySetting == Transparency.Transparent45)
                    result.A = System.Math.Min(result.A,(byte)45);

                return result;
            }
        }
    }
}
