/*
 * Describes one load entry for a 2D slab check: an internal-force impulse together with its
 * combination type, load type, optional phase, time and check direction. Each static factory
 * builds a static entry through CreateInputLoad. The presets differ only in combination type and
 * check-direction mode, and all share the same time value and start with a fresh
 * InternalForceMember2D impulse.
 */
using System.Xml.Serialization;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.DataModel;

namespace GALVENO.Concrete.SingleCheckProject
{
	public class InputLoadSlab : ElementBase
	{
		/// <summary>
		/// The property is declared as object, so these XmlElement attributes tell XmlSerializer
		/// which element name and runtime type to use when reading and writing it.
		/// </summary>
		[XmlElement(typeof(InternalForceMember2D))]
		[XmlElement(ElementName = "Load")]
		public object LoadImpulse { get; set; }

		public LoadType LoadType { get; set; }

		public CombinationType CombiType { get; set; }

		/// <summary>
		/// None of the factories set this, so it stays null; it is forwarded unchanged when entries
		/// are turned into point loads.
		/// </summary>
		public int? PhaseCss { get; set; }

		public double Time { get; set; }

		/// <summary>
		/// 2D: Check direction
		/// </summary>
		public TypeCheckDirection TypeCheckDirection { get; set; }

		/// <summary>
		/// CreateInputLoad sets this to 0, and it is forwarded together with TypeCheckDirection.
		/// </summary>
		public double UserDirection { get; set; }

		/// <summary>
		/// Each call creates its own new impulse object, so entries built here never share one
		/// impulse instance; PhaseCss is left null.
		/// </summary>
		public static InputLoadSlab CreateInputLoad(LoadType loadType, CombinationType combiType, TypeCheckDirection checkDir, double time)
		{
			return new InputLoadSlab()
			{
				LoadType = loadType,
				CombiType = combiType,
				TypeCheckDirection = checkDir,
				UserDirection = 0,
				Time = time,
				LoadImpulse = new InternalForceMember2D()
			};
		}
		/// <summary>
		/// The Fundamental, Accidental, Fatigue and FatigueCyclic presets use UserCheckDirection,
		/// while the remaining presets use AutomaticallyWithReference.
		/// </summary>
		public static InputLoadSlab CreateFundamentalInputLoad()
		{
			return CreateInputLoad(LoadType.Static, CombinationType.Fundamental, TypeCheckDirection.UserCheckDirection, 2419200.0);
		}
		public static InputLoadSlab CreateAccidentalInputLoad()
		{
			return CreateInputLoad(LoadType.Static, CombinationType.Accidental, TypeCheckDirection.UserCheckDirection, 2419200.0);
		}
		public static InputLoadSlab CreateFatigueInputLoad()
		{
			return CreateInputLoad(LoadType.Static, CombinationType.Fatigue, TypeCheckDirection.UserCheckDirection, 2419200.0);
		}
		public static InputLoadSlab CreateFatigueCyclicInputLoad()
		{
			return CreateInputLoad(LoadType.Static, CombinationType.FatigueCyclic, TypeCheckDirection.UserCheckDirection, 2419200.0);
		}
		public static InputLoadSlab CreateCharacteristicInputLoad()
		{
			return CreateInputLoad(LoadType.Static, CombinationType.Characteristic, TypeCheckDirection.AutomaticallyWithReference, 2419200.0);
		}
		public static InputLoadSlab CreateFrequentInputLoad()
		{
			return CreateInputLoad(LoadType.Static, CombinationType.Frequent, TypeCheckDirection.AutomaticallyWithReference, 2419200.0);
		}
		public static InputLoadSlab CreateQuasiPermanentInputLoad()
		{
			return CreateInputLoad(LoadType.Static, CombinationType.QuasiPermanent, TypeCheckDirection.AutomaticallyWithReference, 2419200.0);
		}
		public static InputLoadSlab CreateFireResistanceInputLoad()
		{
			return CreateInputLoad(LoadType.Static, CombinationType.FireResistance, TypeCheckDirection.AutomaticallyWithReference, 2419200.0);
		}
		/// <summary>
		/// Leaves LoadImpulse null and the enums at their defaults; XmlSerializer needs a public
		/// parameterless constructor to create instances.
		/// </summary>
		public InputLoadSlab() { }
	}
}
