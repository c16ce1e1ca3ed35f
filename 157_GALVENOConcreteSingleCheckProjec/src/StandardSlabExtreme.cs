/*
 * Holds the loads and settings for one slab section check, keeping them in an InputLoadsSlab that
 * the constructor creates as simple in-point loading and that XML stores under the Loads element.
 * The flags on that loading decide which combination types GetCombinations reports.
 * CopyLoadsToObject pushes those flags and the internal-force loads into another InputLoadsSlab.
 * The zone position is delegated to Section.
 */
using System.Linq;
using System.Xml.Serialization;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.DataModel;
using GALVENO.MathSupport;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.Project;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.SingleCheck;
using GALVENO.Services.Concrete.SingleCheckProject.Results;

namespace GALVENO.Concrete.SingleCheckProject
{
	public class StandardSlabExtreme : SectionExtremeBase,
		IStandardSlab
	{
		/// <inheritdoc />
		public StandardSlabExtreme()
		{
			LoadingInSlab = InputLoadsSlab.CreateSimpleLoadingInPointMember2D();
			Time = 2.4192e+06;
		}

		[XmlIgnore]
		public ILoadsInPointOnMember2D LoadsInSlab
		{
			// Reads through LoadingInSlab on every call, so assigning a new LoadingInSlab changes
			// what this returns.
			get => LoadingInSlab.LoadsInPointOnMember2D;
		}

		/// <inheritdoc />
		[XmlElement(ElementName = "Loads")]
		public InputLoadsSlab LoadingInSlab { get; set; }

		/// <inheritdoc />
		public override object GetLoadsObject()
		{
			return LoadsInSlab;
		}

		public void CopyLoadsToObject(InputLoadsSlab copyLoads)
		{
			copyLoads.UseFundamental = LoadingInSlab.UseFundamental;
			copyLoads.UseAccidental = LoadingInSlab.UseAccidental;
			copyLoads.UseFatigue = LoadingInSlab.UseFatigue;
			copyLoads.UseCharacteristic = LoadingInSlab.UseCharacteristic;
			copyLoads.UseFrequent = LoadingInSlab.UseFrequent;
			copyLoads.UseQuasiPermanent = LoadingInSlab.UseQuasiPermanent;
			foreach (InputLoadSlab load in LoadingInSlab.Loads)
			{
				// Loads whose impulse is not an InternalForceMember2D are skipped entirely.
				if (load.LoadImpulse is InternalForceMember2D)
				{
					// Target loads are matched on combination type and load type; if several
					// match, only the first is updated.
					InputLoadSlab copyLoad = copyLoads.Loads.Where(l => l.CombiType == load.CombiType && l.LoadType == load.LoadType).FirstOrDefault();
					if (copyLoad == null)
					{
						// A missing pair is created and appended, so the target gains loads but
						// never loses any.
						copyLoad = InputLoadSlab.CreateInputLoad(load.LoadType, load.CombiType, load.TypeCheckDirection, load.Time);
						copyLoads.Loads.Add(copyLoad);
					}

					(copyLoad.LoadImpulse as InternalForceMember2D).Set((load.LoadImpulse as InternalForceMember2D));
					copyLoad.TypeCheckDirection = load.TypeCheckDirection;
					copyLoad.UserDirection = load.UserDirection;
				}
			}

			// Runs once, after all flags and loads have been copied.
			copyLoads.Modify();
		}

		/// <inheritdoc />
		public override double?
			GetPositionSectionInZone()
			=> Section.GetPositionSectionInZone();

		/// <inheritdoc />
		public override CheckLimitation GetCheckLimitation(CombinationType combiType)
		{
			// Normal is returned for every combination type; the argument is not used.
			return CheckLimitation.Normal;
		}

		/// <inheritdoc />
		public override System.Collections.Generic.IList<CombinationType> GetCombinations()
		{
			// Entries follow the order of the checks below, and an all-false loading yields an
			// empty list.
			var combinations = new System.Collections.Generic.List<CombinationType>();
			if (LoadingInSlab.UseFundamental)
			{
				combinations.Add(CombinationType.Fundamental);
			}

			if (LoadingInSlab.UseAccidental)
			{
				combinations.Add(CombinationType.Accidental);
			}
			
			// Fatigue adds two entries, concrete and steel, so with all six flags set the list
			// holds seven.
			if (LoadingInSlab.UseFatigue)
			{
				combinations.Add(CombinationType.FatigueConcrete);
				combinations.Add(CombinationType.FatigueSteel);
			}
			
			if (LoadingInSlab.UseCharacteristic)
			{
				combinations.Add(CombinationType.Characteristic);
			}

			if (LoadingInSlab.UseFrequent)
			{
				combinations.Add(CombinationType.Frequent);
			}

			if (LoadingInSlab.UseQuasiPermanent)
			{
				combinations.Add(CombinationType.QuasiPermanent);
			}

			return combinations;
		}
	}
}
