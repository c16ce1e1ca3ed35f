/*
 * Specialises the connector presenter for bolts by checking, once in the constructor, whether the
 * grid's connected parts are timber. Timber anywhere switches the point strategy to ThroughBolt,
 * and timber as the first or last part enlarges the head or end washer. Otherwise the base values
 * are returned.
 */
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using SyneLin.Connections.Model;
using System;
using System.Linq;

namespace SyneLin.ConnectionPresenter
{
	public class BoltPresenter : ConnectorPresenter
	{
		private bool throughBolt = false;
		private bool firstTimber = false;
		private bool lastTimber = false;

		public BoltPresenter(IConnectionPresenterSetup connectionPresentSetup, BoltVM boltVM)
			:base(connectionPresentSetup, boltVM)
		{
			// ConnectedParts must hold at least one part, because First() and Last() below throw
			// on an empty sequence.
			if (boltVM.Grid.ConnectedParts.Any(prt => prt.Plate.Material is GALVENO.StructModel.Libraries.Material.IMatTimber))
			{
				throughBolt = true;
			}

			if (boltVM.Grid.ConnectedParts.First().Plate.Material is GALVENO.StructModel.Libraries.Material.IMatTimber)
			{
				firstTimber = true;
			}

			if (boltVM.Grid.ConnectedParts.Last().Plate.Material is GALVENO.StructModel.Libraries.Material.IMatTimber)
			{
				lastTimber = true;
			}
		}

		public override double HeadWasherDimension
		{
			get
			{
				if (firstTimber)
				{
					// Timber washer size is 2.5 times the shank radius plus 0.0005, e.g. radius
					// 0.008 gives 0.0205.
					return ShankRadius * 2.5 + 0.0005;
				}

				return base.HeadWasherDimension;
			}
		}

		public override double EndWasherDimension
		{
			get
			{
				if (lastTimber)
				{
					return ShankRadius * 2.5 + 0.0005;
				}

				return base.EndWasherDimension;
			}
		}

		public override Enum TypeStrategy
		{
			get 
			{
				if (throughBolt)
				{
					return PointStrategyTypes.ThroughBolt;
				}

				return base.TypeStrategy;
			}
		}
	}
}
