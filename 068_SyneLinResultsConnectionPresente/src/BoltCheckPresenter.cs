/*
 * Colors bolts by their check result. SetResult turns a unity check and the results data's warning
 * and optimal levels into a map from bolt part kinds to block names. It also appends
 * simplified-bolt entries and one entry per temperature band color. GetColor places the result's
 * current temperature within bands spanning that result's own temperature range. The presenter
 * builds the map once in its constructor and uses GetColor for Color only while the setup's
 * DrawTemperature is set; AnchorCheckPresenter calls both static methods the same way.
 */
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using CI.Presenter;
using SyneLin.ConnectionPresenter;
using SyneLin.ResultsConnectionPresenter;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.ResultsConnectionPresenter
{
    internal class BoltCheckPresenter : BoltPresenter
    {
        private CheckResultVM myCheckResult;
        private IConnectionPresenterSetup connectionPresentSetup;
        private IDictionary<BlockReferenceIdent, string> boltAssemblyPartIdents;

        internal BoltCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, GALVENO.Results.Presenter.IResultsData resultsData, CheckResultVM checkResult)
            : base(connectionPresentSetup, checkResult.Subject as BoltVM)
        {
            this.myCheckResult = checkResult;
            // The map is fixed here from the unity check, so later changes to the results data's
            // levels do not reach this presenter.
            this.boltAssemblyPartIdents = SetResult(checkResult.UC, resultsData);
            this.connectionPresentSetup = connectionPresentSetup;
        }

        public override IDictionary<BlockReferenceIdent, string> FastenerPartIdents => boltAssemblyPartIdents;

        public override System.Windows.Media.Color Color
        {
            get
            {
                if (connectionPresentSetup.DrawTemperature)
                    return GetColor(myCheckResult);
                else
                    return base.Color;
            }
        }

        /// <summary>
        /// Needs a non-null, non-empty Temperatures list, because Enumerable.Max and Min throw on
        /// null or empty input. Results built without temperatures leave that list null.
        /// </summary>
        public static System.Windows.Media.Color GetColor(CheckResultVM myCheckResult)
        {
            var resultColor = System.Windows.Media.Colors.LightGray;
            double maxTemp = myCheckResult.Temperatures.Max();
            double minTemp = myCheckResult.Temperatures.Min();
            double actTep = myCheckResult.Temperature;
            var temps = new Isobands(20);
            temps.PrepareIsobandLimits(Isobands.StepCountDef, minTemp, maxTemp);
            // Band limits are inclusive at both ends, so a value on a shared limit takes the first
            // matching band in BaseBands order. A temperature outside every band keeps LightGray.
            var isoband = temps.BaseBands.FirstOrDefault(b => (b.MinValue <= actTep) && (actTep <= b.MaxValue));
            if (isoband != null)
            {
                resultColor = isoband.Color;
            }

            return resultColor;
        }

        internal static IDictionary<BlockReferenceIdent, string> SetResult(double unityCheck, GALVENO.Results.Presenter.IResultsData resultsData)
        {
            IDictionary < BlockReferenceIdent, string> boltAssemblyPartIdents;
            // Branches are tested from the top, so red wins at 1 or more whatever the levels. With
            // WarnCheckLevel 0.9 and OptimalCheckLevel 0.5, a check of 0.95 gives orange, 0.6
            // gives green and 0.3 gives gray.
            if (unityCheck >= 1)
            {
                boltAssemblyPartIdents = new Dictionary<BlockReferenceIdent, string>()
                {
                    { BlockReferenceIdent.BoltHead, "boltHead_red" },
                    { BlockReferenceIdent.BoltShank, "shank_red" },
                    { BlockReferenceIdent.SquareWasher, "squareWasher_red" },
                    { BlockReferenceIdent.Washer, "washer_red" },
                    { BlockReferenceIdent.BoltHookRadius, "hookRadius_red" },
                };
            }
            else if (unityCheck >= resultsData.WarnCheckLevel)
            {
                boltAssemblyPartIdents = new Dictionary<BlockReferenceIdent, string>()
                {
                    { BlockReferenceIdent.BoltHead, "boltHead_orange" },
                    { BlockReferenceIdent.BoltShank, "shank_orange" },
                    { BlockReferenceIdent.SquareWasher, "squareWasher_orange" },
                    { BlockReferenceIdent.Washer, "washer_orange" },
                    { BlockReferenceIdent.BoltHookRadius, "hookRadius_orange" },
                };
            }
            else if (unityCheck >= resultsData.OptimalCheckLevel)
            {
                boltAssemblyPartIdents = new Dictionary<BlockReferenceIdent, string>()
                {
                    { BlockReferenceIdent.BoltHead, "boltHead_green" },
                    { BlockReferenceIdent.BoltShank, "shank_green" },
                    { BlockReferenceIdent.SquareWasher, "squareWasher_green" },
                    { BlockReferenceIdent.Washer, "washer_green" },
                    { BlockReferenceIdent.BoltHookRadius, "hookRadius_green" },
                };
            }
            else
            {
                boltAssemblyPartIdents = new Dictionary<BlockReferenceIdent, string>()
                {
                    { BlockReferenceIdent.BoltHead, "boltHead_gray" },
                    { BlockReferenceIdent.BoltShank, "shank_gray" },
                    { BlockReferenceIdent.SquareWasher, "squareWasher_gray" },
                    { BlockReferenceIdent.Washer, "washer_gray" },
                    { BlockReferenceIdent.BoltHookRadius, "hookRadius_gray" },
                };
            }

            // These keys are in none of the four maps above, so Add meets no duplicate here.
            // Simplified parts keep the same block names at every check level.
            boltAssemblyPartIdents.Add(BlockReferenceIdent.BoltShankSimplified, "simplifiedBolt");
            boltAssemblyPartIdents.Add(BlockReferenceIdent.BoltShankEnd, "simplifiedBoltEnd");
            boltAssemblyPartIdents.Add(BlockReferenceIdent.BoltHookRadiusSimplified, "simplifiedHookRadius");

            int i = 0;
            var temps = new Isobands(20);
            // These temperature bands always span 0 to 1, independent of any result's
            // temperatures.
            temps.PrepareIsobandLimits(20, 0, 1);
            foreach (var item in temps.BaseBands)
            {
                // This is enum arithmetic: the first band gets BoltShankTemperature itself, the
                // next band gets the following enum value, and so on. Each key maps to the band
                // color's string form.
                boltAssemblyPartIdents.Add(BlockReferenceIdent.BoltShankTemperature + i++, item.Color.ToString());
            }

            return boltAssemblyPartIdents;
        }

    }
}
