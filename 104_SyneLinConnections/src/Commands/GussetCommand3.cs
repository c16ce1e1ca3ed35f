/*
 * Defines a connection command that keeps no instance state and passes its work to delegates held
 * in Singletons. The static constructor builds the shared AllowedSectionTypes list once, and
 * ExecuteCommand forwards its three arguments unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SyneLin.OpenModel;
using SyneLin.Connections.Model;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.OpenModel.Loading;
using PrideZa.ConnectionBasicTypes;
using SyneLin.OpenModel.Connection;

namespace SyneLin.Connections.Commands;

[Guid("541BB4FD-11B1-4782-A88B-6C057E61ED5C")]
public sealed partial class GussetCommand3 : ConnectionCommandBase
{
	private const double MicroTolerance = 1E-06;

	private const double Tolerance = 0.0001;

	/// <summary>
	/// The reference is fixed once the static constructor ends.
	/// </summary>
	internal static readonly List<CrossSectionType> AllowedSectionTypes;

	static GussetCommand3()
	{
		List<CrossSectionType> sClientCrossSectionTypes = Singletons.SingletonHolder1264.Invoke();
		// The list is handed over with Channel, then RegularyHexagon, in that order.
		Singletons.InstanceHolder0077.Apply(sClientCrossSectionTypes, CrossSectionType.Channel);
		Singletons.InstanceHolder0077.Apply(sClientCrossSectionTypes, CrossSectionType.RegularyHexagon);
		AllowedSectionTypes = sClientCrossSectionTypes;
		// The field is assigned first, so this call receives the stored list.
		Singletons.Slot126.Apply(AllowedSectionTypes);
	}

	public GussetCommand3()
	{
	}

	public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
	{
		// Whatever the delegate returns is passed back unchanged.
		return Singletons.SingletonHolder86.Invoke(context, param, model);
	}
}
