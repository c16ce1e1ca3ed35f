/*
 * Describes one load entry for a concrete section check: a load type, a combination type, a time
 * in seconds and a polymorphic load impulse object. The general factory builds an entry whose
 * impulse starts as an empty InternalForce. The many parameterless factories only forward fixed
 * pairs of load type and combination type to it, all with the same time 2.4192e+6. The impulse
 * property is serialized with XmlSerializer, which writes a different element name depending on
 * the runtime type stored. Compare checks the scalar fields first, then requires identical impulse
 * runtime types before handing off to that type's own comparison with a per-type tolerance.
 */
using System;
using System.Xml.Serialization;

using GALVENO.DataModel;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Common.Prestress;

namespace GALVENO.Concrete.SingleCheckProject
{
	/// <summary>
	/// Vstupní zatížení.
	/// </summary>
	public class InputLoad : ElementBase
	{
		#region Public static methods

		/// <summary>
		/// Vytvoří instanci <see cref="InputLoad"/> podle zadaných hodnot.
		/// </summary>
		/// <param name="loadType">Typ zatížení.</param>
		/// <param name="combiType">Typ kombinace.</param>
		/// <param name="time">Čas trvání.</param>
		public static InputLoad CreateInputLoad(LoadType loadType, CombinationType combiType, double time)
		{
			// The impulse is always seeded with a new InternalForce, so a freshly created entry
			// has a non-null LoadImpulse and Compare can call GetType on it. Callers that need
			// stresses, deformation, losses or anchorage-zone data replace the object afterwards.
			// The time is stored as given.
			return new InputLoad()
			{
				LoadType = loadType,
				CombiType = combiType,
				Time = time,
				LoadImpulse = new InternalForce()
			};
		}

		#region Create methods for schema
		#region Loads

		/// <summary>
		/// Each factory from here on takes no arguments and returns a new entry, so every call
		/// gives a distinct instance. Only the LoadType and CombinationType pair varies, while Time
		/// stays 2.4192e+6 seconds. For example, CreateFundamentalInputLoadBegin yields
		/// LoadType.Begin with CombinationType.Fundamental.
		/// </summary>
		public static InputLoad CreateFundamentalInputLoad()
		{
			return CreateInputLoad(LoadType.None, CombinationType.Fundamental, 2.4192e+6);
		}

		public static InputLoad CreateFundamentalInputLoadBegin()
		{
			return CreateInputLoad(LoadType.Begin, CombinationType.Fundamental, 2.4192e+6);
		}

		public static InputLoad CreateFundamentalInputLoadEnd()
		{
			return CreateInputLoad(LoadType.End, CombinationType.Fundamental, 2.4192e+6);
		}

		public static InputLoad CreateAccidentalInputLoad()
		{
			return CreateInputLoad(LoadType.None, CombinationType.Accidental, 2.4192e+6);
		}

		public static InputLoad CreateAccidentalInputLoadBegin()
		{
			return CreateInputLoad(LoadType.Begin, CombinationType.Accidental, 2.4192e+6);
		}

		public static InputLoad CreateAccidentalInputLoadEnd()
		{
			return CreateInputLoad(LoadType.End, CombinationType.Accidental, 2.4192e+6);
		}

		public static InputLoad CreateFatigueInputLoad()
		{
			return CreateInputLoad(LoadType.None, CombinationType.Fatigue, 2.4192e+6);
		}

		public static InputLoad CreateFatigueInputLoadBegin()
		{
			return CreateInputLoad(LoadType.Begin, CombinationType.Fatigue, 2.4192e+6);
		}

		public static InputLoad CreateFatigueInputLoadEnd()
		{
			return CreateInputLoad(LoadType.End, CombinationType.Fatigue, 2.4192e+6);
		}

		public static InputLoad CreateFatigueCyclicInputLoad()
		{
			return CreateInputLoad(LoadType.None, CombinationType.FatigueCyclic, 2.4192e+6);
		}

		public static InputLoad CreateFatigueCyclicInputLoadBegin()
		{
			return CreateInputLoad(LoadType.Begin, CombinationType.FatigueCyclic, 2.4192e+6);
		}

		public static InputLoad CreateFatigueCyclicInputLoadEnd()
		{
			return CreateInputLoad(LoadType.End, CombinationType.FatigueCyclic, 2.4192e+6);
		}

		public static InputLoad CreateCharacteristicInputLoad()
		{
			return CreateInputLoad(LoadType.None, CombinationType.Characteristic, 2.4192e+6);
		}

		public static InputLoad CreateCharacteristicInputLoadBegin()
		{
			return CreateInputLoad(LoadType.Begin, CombinationType.Characteristic, 2.4192e+6);
		}

		public static InputLoad CreateCharacteristicInputLoadEnd()
		{
			return CreateInputLoad(LoadType.End, CombinationType.Characteristic, 2.4192e+6);
		}

		public static InputLoad CreateFrequentInputLoad()
		{
			return CreateInputLoad(LoadType.None, CombinationType.Frequent, 2.4192e+6);
		}

		public static InputLoad CreateFrequentInputLoadBegin()
		{
			return CreateInputLoad(LoadType.Begin, CombinationType.Frequent, 2.4192e+6);
		}

		public static InputLoad CreateFrequentInputLoadEnd()
		{
			return CreateInputLoad(LoadType.End, CombinationType.Frequent, 2.4192e+6);
		}

		/// <summary>
		/// QuasiPermanent with LoadType.None; its Begin and End variants come after the two
		/// permanent factories rather than next to this one.
		/// </summary>
		public static InputLoad CreateQuasiPermanentInputLoad()
		{
			return CreateInputLoad(LoadType.None, CombinationType.QuasiPermanent, 2.4192e+6);
		}

		/// <summary>
		/// Unlike the other load factories, the two permanent ones pair a dedicated load type with
		/// a matching combination type: Permanent with PermanentULS here, and PermanentSLS with
		/// PermanentSLS below.
		/// </summary>
		public static InputLoad CreatePermanentULSInputLoad()
		{
			return CreateInputLoad(LoadType.Permanent, CombinationType.PermanentULS, 2.4192e+6);
		}

		public static InputLoad CreatePermanentSLSInputLoad()
		{
			return CreateInputLoad(LoadType.PermanentSLS, CombinationType.PermanentSLS, 2.4192e+6);
		}

		public static InputLoad CreateQuasiPermanentInputLoadBegin()
		{
			return CreateInputLoad(LoadType.Begin, CombinationType.QuasiPermanent, 2.4192e+6);
		}

		public static InputLoad CreateQuasiPermanentInputLoadEnd()
		{
			return CreateInputLoad(LoadType.End, CombinationType.QuasiPermanent, 2.4192e+6);
		}
		#endregion
		#region Imperfections

		/// <summary>
		/// Fundamental, Accidental, Fatigue and FatigueCyclic get both an Imperfections and a
		/// SecondOrderEffects variant. Characteristic, Frequent and QuasiPermanent get only the
		/// Imperfections variant in this group.
		/// </summary>
		public static InputLoad CreateFundamentalInputLoadImperfections()
		{
			return CreateInputLoad(LoadType.Imperfections, CombinationType.Fundamental, 2.4192e+6);
		}

		public static InputLoad CreateFundamentalInputLoadSecondOrderEffects()
		{
			return CreateInputLoad(LoadType.SecondOrderEffects, CombinationType.Fundamental, 2.4192e+6);
		}

		public static InputLoad CreateAccidentalInputLoadImperfections()
		{
			return CreateInputLoad(LoadType.Imperfections, CombinationType.Accidental, 2.4192e+6);
		}

		public static InputLoad CreateAccidentalInputLoadSecondOrderEffects()
		{
			return CreateInputLoad(LoadType.SecondOrderEffects, CombinationType.Accidental, 2.4192e+6);
		}

		public static InputLoad CreateFatigueInputLoadImperfections()
		{
			return CreateInputLoad(LoadType.Imperfections, CombinationType.Fatigue, 2.4192e+6);
		}

		public static InputLoad CreateFatigueInputLoadSecondOrderEffects()
		{
			return CreateInputLoad(LoadType.SecondOrderEffects, CombinationType.Fatigue, 2.4192e+6);
		}

		public static InputLoad CreateFatigueCyclicInputLoadImperfections()
		{
			return CreateInputLoad(LoadType.Imperfections, CombinationType.FatigueCyclic, 2.4192e+6);
		}

		public static InputLoad CreateFatigueCyclicInputLoadSecondOrderEffects()
		{
			return CreateInputLoad(LoadType.SecondOrderEffects, CombinationType.FatigueCyclic, 2.4192e+6);
		}

		public static InputLoad CreateCharacteristicInputLoadImperfections()
		{
			return CreateInputLoad(LoadType.Imperfections, CombinationType.Characteristic, 2.4192e+6);
		}

		public static InputLoad CreateFrequentInputLoadImperfections()
		{
			return CreateInputLoad(LoadType.Imperfections, CombinationType.Frequent, 2.4192e+6);
		}

		public static InputLoad CreateQuasiPermanentInputLoadImperfections()
		{
			return CreateInputLoad(LoadType.Imperfections, CombinationType.QuasiPermanent, 2.4192e+6);
		}
		#endregion
		#region Redistribution/Reduction

		/// <summary>
		/// Redistribution is offered for Fundamental, Accidental, Fatigue and FatigueCyclic only.
		/// Reduction is offered for all seven combination types listed in this group.
		/// </summary>
		public static InputLoad CreateFundamentalInputLoadRedistribution()
		{
			return CreateInputLoad(LoadType.Redistribution, CombinationType.Fundamental, 2.4192e+6);
		}

		public static InputLoad CreateFundamentalInputLoadReduction()
		{
			return CreateInputLoad(LoadType.Reduction, CombinationType.Fundamental, 2.4192e+6);
		}

		public static InputLoad CreateAccidentalInputLoadRedistribution()
		{
			return CreateInputLoad(LoadType.Redistribution, CombinationType.Accidental, 2.4192e+6);
		}

		public static InputLoad CreateAccidentalInputLoadReduction()
		{
			return CreateInputLoad(LoadType.Reduction, CombinationType.Accidental, 2.4192e+6);
		}

		public static InputLoad CreateFatigueInputLoadRedistribution()
		{
			return CreateInputLoad(LoadType.Redistribution, CombinationType.Fatigue, 2.4192e+6);
		}

		public static InputLoad CreateFatigueInputLoadReduction()
		{
			return CreateInputLoad(LoadType.Reduction, CombinationType.Fatigue, 2.4192e+6);
		}

		public static InputLoad CreateFatigueCyclicInputLoadRedistribution()
		{
			return CreateInputLoad(LoadType.Redistribution, CombinationType.FatigueCyclic, 2.4192e+6);
		}

		public static InputLoad CreateFatigueCyclicInputLoadReduction()
		{
			return CreateInputLoad(LoadType.Reduction, CombinationType.FatigueCyclic, 2.4192e+6);
		}

		public static InputLoad CreateCharacteristicInputLoadReduction()
		{
			return CreateInputLoad(LoadType.Reduction, CombinationType.Characteristic, 2.4192e+6);
		}

		public static InputLoad CreateFrequentInputLoadReduction()
		{
			return CreateInputLoad(LoadType.Reduction, CombinationType.Frequent, 2.4192e+6);
		}

		public static InputLoad CreateQuasiPermanentInputLoadReduction()
		{
			return CreateInputLoad(LoadType.Reduction, CombinationType.QuasiPermanent, 2.4192e+6);
		}
		#endregion
		#region Fire resistance

		/// <summary>
		/// FireResistance gets all seven of its variants in one group: None, Begin, End,
		/// Imperfections, SecondOrderEffects, Redistribution and Reduction, each with the same time
		/// as the other factories.
		/// </summary>
		public static InputLoad CreateFireResistanceInputLoad()
		{
			return CreateInputLoad(LoadType.None, CombinationType.FireResistance, 2.4192e+6);
		}

		public static InputLoad CreateFireResistanceInputLoadBegin()
		{
			return CreateInputLoad(LoadType.Begin, CombinationType.FireResistance, 2.4192e+6);
		}

		public static InputLoad CreateFireResistanceInputLoadEnd()
		{
			return CreateInputLoad(LoadType.End, CombinationType.FireResistance, 2.4192e+6);
		}

		public static InputLoad CreateFireResistanceInputLoadImperfections()
		{
			return CreateInputLoad(LoadType.Imperfections, CombinationType.FireResistance, 2.4192e+6);
		}

		public static InputLoad CreateFireResistanceInputLoadSecondOrderEffects()
		{
			return CreateInputLoad(LoadType.SecondOrderEffects, CombinationType.FireResistance, 2.4192e+6);
		}

		public static InputLoad CreateFireResistanceInputLoadRedistribution()
		{
			return CreateInputLoad(LoadType.Redistribution, CombinationType.FireResistance, 2.4192e+6);
		}

		public static InputLoad CreateFireResistanceInputLoadReduction()
		{
			return CreateInputLoad(LoadType.Reduction, CombinationType.FireResistance, 2.4192e+6);
		}
		#endregion
		#endregion

		#endregion

		#region Public properties

		/// <summary>
		/// The load impulse.
		/// </summary>
		[XmlElement(typeof(InternalForce))]
		[XmlElement(typeof(InternalStress))]
		[XmlElement(typeof(PlaneDeformation))]
		[XmlElement(typeof(ShortTermLosses))]
		[XmlElement(typeof(InputLoadLosses))]
		[XmlElement(typeof(InputLoadAnchorageZone))]
		[XmlElement(ElementName = "Load")]
		public object LoadImpulse { get; set; }

		/// <summary>
		/// Gets or sets the type of the load.
		/// </summary>
		/// <value>One of the enumeration values.</value>
		public LoadType LoadType { get; set; }
		/// <summary>
		/// Together with LoadType and Time, this combination type must match for Compare to treat
		/// two entries as equal. Enum values are compared with !=, so no tolerance applies to it.
		/// </summary>
		public CombinationType CombiType { get; set; }

		/// <summary>
		/// Load time duration from the start of the calculation.
		/// </summary>
		/// <value>Čas od začátku kalkulace v sekundách.</value>
		public double Time { get; set; }

		#endregion

		#region Public methods

		/// <summary>
		/// Returns true only when both entries carry the same load type and combination type, times
		/// equal under a 0.1 tolerance, and impulses of the same runtime type that match under that
		/// type's own comparison. The argument and both LoadImpulse values must be non-null,
		/// because their members and GetType are dereferenced without checks.
		/// </summary>
		public virtual bool Compare(InputLoad with)
		{
			// The scalar checks run first, so mismatched entries exit before any impulse work.
			// Time goes through Extension.IsEqual with a tolerance argument of 0.1 rather than an
			// exact ==.
			if (LoadType != with.LoadType ||
				CombiType != with.CombiType ||
				!Extension.IsEqual(Time, with.Time, 0.1))
				return false;

			// GetType gives the exact runtime type, so an impulse of a derived class never matches
			// one of its base class, even if their values agree.
			Type t = LoadImpulse.GetType();
			Type type = with.LoadImpulse.GetType();
			// Past this point the two types are identical, so each as cast of with.LoadImpulse
			// below yields a non-null object of the same class as LoadImpulse.
			if (t != type)
				return false;

			if (LoadImpulse is InternalForce)
			{
				// Forces pass 100.0 as the tolerance argument. That is far coarser than the 0.1
				// used for stresses, losses and anchorage zones.
				return (LoadImpulse as InternalForce).Compare((with.LoadImpulse as InternalForce), 100.0);
			}
			else if (LoadImpulse is InternalStress)
			{
				return (LoadImpulse as InternalStress).Compare((with.LoadImpulse as InternalStress), 0.1);
			}
			else if (LoadImpulse is ShortTermLosses)
			{
				// ShortTermLosses.Compare takes an extra false argument ahead of the 0.1
				// tolerance.
				return (LoadImpulse as ShortTermLosses).Compare((with.LoadImpulse as ShortTermLosses), false, 0.1);
			}
			else if (LoadImpulse is InputLoadLosses)
			{
				return (LoadImpulse as InputLoadLosses).Compare((with.LoadImpulse as InputLoadLosses), 0.1);
			}
			else if (LoadImpulse is InputLoadAnchorageZone)
			{
				return (LoadImpulse as InputLoadAnchorageZone).Compare((with.LoadImpulse as InputLoadAnchorageZone), 0.1);
			}

			// PlaneDeformation is checked last, with IsEqual and 1e-10. An impulse of any type
			// outside the six handled here falls through to false, even when both sides hold the
			// same unhandled type.
			return LoadImpulse is PlaneDeformation && (LoadImpulse as PlaneDeformation).IsEqual((with.LoadImpulse as PlaneDeformation), 1e-10);
		}
		#endregion
	}
}
