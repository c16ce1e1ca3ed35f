/*
 * Wraps one rebar so it can be handled as a model item and sorted by Id. Each check result is
 * mapped to a colour through the isoband scale.
 */
using GALVENO.Common.Attributes;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace SyneLin.ResultsConnectionPresenter
{
	public class LongReinfResultsVM : IModelItem, IComparable
	{
		public IRebarSingle ResultRebar { get; set; }

		public IList<Color> Isobands { get; set; }

		public LongReinfResultsVM(IRebarSingle rebar, IList<double> checkResults, Isobands isobands)
		{
			ResultRebar = rebar;
			Isobands = new List<Color>();
			// The colours keep the order of checkResults, one per value. An empty list yields no
			// colours.
			foreach (var item in checkResults)
			{
				Isobands.Add(isobands.GetColor(item));
			}
		}

		public Guid ContainerID => Guid.Empty;

		public int Id { get; set; }
		public string Name { get; set; }

		public void Modify()
		{
		}

		public void NotifyAllChanges()
		{
		}

		public int CompareTo(object obj)
		{
			// Any object that is not a LongReinfResultsVM, null included, makes this instance
			// compare as greater.
			return obj is LongReinfResultsVM other ? Id.CompareTo(other.Id) : 1;
		}
	}
}
