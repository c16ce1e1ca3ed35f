/*
 * Connects the EN settings root to two callbacks. Fourteen sections raise the calculation
 * callback, including the EN-only stress limitation. The topology optimization section alone
 * raises the optimization callback. Handles recorded by the base class let a later Unsubscribe
 * remove every registration.
 */
using System;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.SharedSettings;

namespace PrideZa.DetailSharedSettings.UI.Services;

/// <summary>
/// The results-clear interface is not listed here but comes through
/// DetailResultsClearSubscriberBase.
/// </summary>
public sealed class DetailEnResultsClearSubscriber : DetailResultsClearSubscriberBase<DetailEN>
{
	public DetailEnResultsClearSubscriber(
		ISettings<DetailEN> detailEnSettingsAccessor)
		: base(detailEnSettingsAccessor)
	{
	}

	/// <summary>
	/// Each call adds fourteen new registrations, so a repeated call without Unsubscribe makes each
	/// callback fire once per registration.
	/// </summary>
	public override void Subscribe(Action calculationSettingsChangedAction,
		Action optimizationSettingsChangedAction)
	{
		Subscribe(root => root.AnalysisAndChecks, calculationSettingsChangedAction);
		Subscribe(root => root.AnchorageSettings, calculationSettingsChangedAction);
		Subscribe(root => root.TensionStiffeningAndSLS, calculationSettingsChangedAction);
		Subscribe(root => root.MeshSettings, calculationSettingsChangedAction);
		Subscribe(root => root.ConcreteCrushingFailureCriteria, calculationSettingsChangedAction);

		Subscribe(root => root.MaterialProperties, calculationSettingsChangedAction);
		Subscribe(root => root.CrossSectionProperties, calculationSettingsChangedAction);
		Subscribe(root => root.ReinforcementProperties, calculationSettingsChangedAction);
		Subscribe(root => root.AnchorageLengthReductionFactorForLongitudinalBars,
			calculationSettingsChangedAction);

		Subscribe(root => root.AnchorageLengthReductionFactorForTransversalBars,
			calculationSettingsChangedAction);

		Subscribe(root => root.MaterialFactors, calculationSettingsChangedAction);
		// This section is the only one present here but absent from the ACI subscriber.
		Subscribe(root => root.StressLimitation, calculationSettingsChangedAction);
		Subscribe(root => root.DetailingRules, calculationSettingsChangedAction);
		Subscribe(root => root.TopologyOptimization, optimizationSettingsChangedAction);
	}
}
