/*
 * Keeps a list of slab load entries and one enable flag per combination family, then turns the
 * enabled entries into a LoadsInPointOnMember2D. Named getters such as ULSLoad find the first
 * static entry of their combination type, and when none exists they append a preset entry, so
 * reading them changes Loads. CreateSimpleLoadingInPointMember2D and AddLoad are the two ways
 * provided to fill the list before it is converted.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.DataModel;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.Concrete.SingleCheckProject
{
	public class InputLoadsSlab : ElementBase
	{
		public InputLoadsSlab()
		{
			// Starts as an empty list; the getters and AddLoad use Loads directly, so setting it
			// to null makes them throw.
			Loads = [];
			UseFundamental = true;
			// Accidental is the only family off by default, so Accidental entries are skipped
			// during conversion until this flag is set true.
			UseAccidental = false;
			UseFatigue = true;
			UseCharacteristic = true;
			UseFrequent = true;
			UseQuasiPermanent = true;
			UseFireResistance = true;
		}

		/// <summary>
		/// The list may hold several entries of one combination type: the getters return only the
		/// first static one, but conversion forwards every entry whose flag is on.
		/// </summary>
		public List<InputLoadSlab> Loads { get; set; }

		public bool UseFundamental { get; set; }

		public bool UseAccidental { get; set; }

		public bool UseFatigue { get; set; }

		public bool UseCharacteristic { get; set; }

		public bool UseFrequent { get; set; }

		public bool UseQuasiPermanent { get; set; }

		public bool UseFireResistance { get; set; }

		/// <summary>
		/// Only entries with LoadType.Static match, so an existing non-static Fundamental entry is
		/// ignored and a static preset is appended beside it. Example: with Loads empty, the first
		/// read appends a preset and Count becomes 1; a second read finds that entry and Count
		/// stays 1.
		/// </summary>
		public InputLoadSlab ULSLoad
		{
			get
			{
				var load = Loads.FirstOrDefault(c => c.CombiType == CombinationType.Fundamental && c.LoadType == LoadType.Static);
				if (load is not null)
					return load;

				load = InputLoadSlab.CreateFundamentalInputLoad();
				Loads.Add(load);

				return load;
			}
		}

		public InputLoadSlab AccidentalLoad
		{
			get
			{
				var load = Loads.FirstOrDefault(c => c.CombiType == CombinationType.Accidental && c.LoadType == LoadType.Static);
				if (load is not null)
					return load;

				load = InputLoadSlab.CreateAccidentalInputLoad();
				Loads.Add(load);

				return load;
			}
		}
		/// <summary>
		/// Same find-or-append pattern as ULSLoad, keyed on Fatigue; the FatigueCyclic getter below
		/// keeps its own separate entry.
		/// </summary>
		public InputLoadSlab FatigueLoad
		{
			get
			{
				var load = Loads.FirstOrDefault(c => c.CombiType == CombinationType.Fatigue && c.LoadType == LoadType.Static);
				if (load is not null)
					return load;

				load = InputLoadSlab.CreateFatigueInputLoad();
				Loads.Add(load);

				return load;
			}
		}
		public InputLoadSlab FatigueCyclicLoad
		{
			get
			{
				var load = Loads.FirstOrDefault(c => c.CombiType == CombinationType.FatigueCyclic && c.LoadType == LoadType.Static);
				if (load is not null)
					return load;

				load = InputLoadSlab.CreateFatigueCyclicInputLoad();
				Loads.Add(load);

				return load;
			}
		}
		/// <summary>
		/// Characteristic, Frequent, QuasiPermanent and FireResistance getters append presets that
		/// use AutomaticallyWithReference direction.
		/// </summary>
		public InputLoadSlab CharacteristicLoad
		{
			get
			{
				var load = Loads.FirstOrDefault(c => c.CombiType == CombinationType.Characteristic && c.LoadType == LoadType.Static);
				if (load is not null)
					return load;

				load = InputLoadSlab.CreateCharacteristicInputLoad();
				Loads.Add(load);

				return load;
			}
		}
		public InputLoadSlab FrequentLoad
		{
			get
			{
				var load = Loads.FirstOrDefault(c => c.CombiType == CombinationType.Frequent && c.LoadType == LoadType.Static);
				if (load is not null)
					return load;

				load = InputLoadSlab.CreateFrequentInputLoad();
				Loads.Add(load);

				return load;
			}
		}
		public InputLoadSlab QuasiPermanentLoad
		{
			get
			{
				var load = Loads.FirstOrDefault(c => c.CombiType == CombinationType.QuasiPermanent && c.LoadType == LoadType.Static);
				if (load is not null)
					return load;

				load = InputLoadSlab.CreateQuasiPermanentInputLoad();
				Loads.Add(load);

				return load;
			}
		}
		/// <summary>
		/// FireResistance is missing from CreateSimpleLoadingInPointMember2D, so the first read of
		/// this getter on such an object appends it.
		/// </summary>
		public InputLoadSlab FireResistanceLoad
		{
			get
			{
				var load = Loads.FirstOrDefault(c => c.CombiType == CombinationType.FireResistance && c.LoadType == LoadType.Static);
				if (load is not null)
					return load;

				load = InputLoadSlab.CreateFireResistanceInputLoad();
				Loads.Add(load);

				return load;
			}
		}

		/// <summary>
		/// Builds a new object on every read, walking Loads in order and passing each entry's own
		/// fields to AddLoad when its family flag allows it.
		/// </summary>
		public ILoadsInPointOnMember2D LoadsInPointOnMember2D
		{
			get
			{
				var loads = new LoadsInPointOnMember2D();
				Loads.ForEach(l =>
				{
					switch (l.CombiType)
					{
						case CombinationType.Fundamental:
							if (UseFundamental)
								loads.AddLoad(l.LoadImpulse, CombinationType.Fundamental, l.LoadType, l.PhaseCss, l.Time, l.TypeCheckDirection, l.UserDirection);
							break;
						case CombinationType.Accidental:
							if (UseAccidental)
								loads.AddLoad(l.LoadImpulse, CombinationType.Accidental, l.LoadType, l.PhaseCss, l.Time, l.TypeCheckDirection, l.UserDirection);
							break;
						case CombinationType.Fatigue:
							if (UseFatigue)
								loads.AddLoad(l.LoadImpulse, CombinationType.Fatigue, l.LoadType, l.PhaseCss, l.Time, l.TypeCheckDirection, l.UserDirection);
							break;
						// FatigueCyclic has no flag of its own and is switched on and off together
						// with Fatigue by UseFatigue.
						case CombinationType.FatigueCyclic:
							if (UseFatigue)
								loads.AddLoad(l.LoadImpulse, CombinationType.FatigueCyclic, l.LoadType, l.PhaseCss, l.Time, l.TypeCheckDirection, l.UserDirection);
							break;
						case CombinationType.Characteristic:
							if (UseCharacteristic)
								loads.AddLoad(l.LoadImpulse, CombinationType.Characteristic, l.LoadType, l.PhaseCss, l.Time, l.TypeCheckDirection, l.UserDirection);
							break;
						case CombinationType.Frequent:
							if (UseFrequent)
								loads.AddLoad(l.LoadImpulse, CombinationType.Frequent, l.LoadType, l.PhaseCss, l.Time, l.TypeCheckDirection, l.UserDirection);
							break;
						case CombinationType.QuasiPermanent:
							if (UseQuasiPermanent)
								loads.AddLoad(l.LoadImpulse, CombinationType.QuasiPermanent, l.LoadType, l.PhaseCss, l.Time, l.TypeCheckDirection, l.UserDirection);
							break;
						case CombinationType.FireResistance:
							if (UseFireResistance)
								loads.AddLoad(l.LoadImpulse, CombinationType.FireResistance, l.LoadType, l.PhaseCss, l.Time, l.TypeCheckDirection, l.UserDirection);
							break;
						// Combination types not listed above are always forwarded, with no flag
						// check.
						default:
							loads.AddLoad(l.LoadImpulse, l.CombiType, l.LoadType, l.PhaseCss, l.Time, l.TypeCheckDirection, l.UserDirection);
							break;
					}
				});
				return loads;
			}
		}

		/// <summary>
		/// Create InputLoadsSlab with standard loads
		/// </summary>
		public static InputLoadsSlab CreateSimpleLoadingInPointMember2D()
		{
			// The collection initializer calls Add on the list the constructor created instead of
			// replacing it, giving seven presets with no FireResistance entry. With the default
			// flags, conversion forwards six of them, because Accidental is off.
			return new InputLoadsSlab()
			{
				Loads = {
					InputLoadSlab.CreateFundamentalInputLoad(),
					InputLoadSlab.CreateAccidentalInputLoad(),
					InputLoadSlab.CreateFatigueInputLoad(),
					InputLoadSlab.CreateFatigueCyclicInputLoad(),
					InputLoadSlab.CreateCharacteristicInputLoad(),
					InputLoadSlab.CreateFrequentInputLoad(),
					InputLoadSlab.CreateQuasiPermanentInputLoad()
				}
			};
		}

		/// <summary>
		/// Add new InputLoad into Loads
		/// </summary>
		public void AddLoad(object load, CombinationType combiType, LoadType loadType = LoadType.Static, double time = 2419200.0)
		{
			// Unlike the factories, this leaves TypeCheckDirection at its enum default,
			// UserDirection at 0 and PhaseCss null, and stores the given load object as the
			// impulse.
			var inpLoad = new InputLoadSlab()
			{
				LoadImpulse = load,
				CombiType = combiType,
				LoadType = loadType,
				Time = time,
			};
			// Appends without looking for an earlier entry of the same type, so a getter such as
			// ULSLoad still returns the earlier static entry if there is one.
			Loads.Add(inpLoad);
		}
	}
}
