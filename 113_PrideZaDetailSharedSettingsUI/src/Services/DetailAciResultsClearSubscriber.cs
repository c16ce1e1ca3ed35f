/*
 * Connects the ACI settings root to two callbacks. The analysis, anchorage, material, section,
 * reinforcement, factor and detailing sections all raise the calculation callback. The topology
 * optimization section alone raises the optimization callback. Each registration goes through the
 * base class, which records a handle so a later Unsubscribe can remove them all.
 */
using System;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;

using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Services;

public sealed class DetailAciResultsClearSubscriber : DetailResultsClearSubscriberBase<DetailACI>,
	IDetailResultsClearSubscriber
{
	public DetailAciResultsClearSubscriber(
		ISettings<DetailACI> detailEnSettingsAccessor)
		: base(detailEnSettingsAccessor)
	{
	}

	/// <summary>
	/// Every call adds thirteen new registrations with fresh handles. Calling it twice without an
	/// Unsubscribe in between makes each section fire its callback twice.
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
		Subscribe(root => root.DetailingRules, calculationSettingsChangedAction);
		// Unlike the EN subscriber, the ACI list has no stress limitation section, so only these
		// thirteen paths are watched.
		Subscribe(root => root.TopologyOptimization, optimizationSettingsChangedAction);
	}
}
