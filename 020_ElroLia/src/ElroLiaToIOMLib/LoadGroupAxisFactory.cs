using System;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using ElroLia;

namespace ElroLiaToIOMLib
{
	public abstract class LoadGroupAxisFactory
	{
		/// <summary>
		/// Only the Eurocode and SIA codes are supported; any other code throws.
		/// </summary>
		public static LoadGroupAxisFactory CreateFactory(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.ECEN:
					return new LoadGroupAxisFactoryEc();
				case CountryCode.SIA:
					return new LoadGroupAxisFactorySia();
				default:
					throw new ArgumentException(string.Format("{0} is not supported code", countryCode), "countryCode");
			}
		}

		/// <summary>
		/// Create load group for load cases without a group.
		/// </summary>
		/// <returns>Load group</returns>
		public LoadGroup CreateUngrouped()
		{
			// The concrete group class comes from the subclass, so the Ungrouped group matches the
			// country code.
			LoadGroup groupResult = CreateNew();
			groupResult.Name = "Ungrouped";
			// Id 1 is fixed, so other groups must not use id 1.
			groupResult.Id = 1;
			groupResult.Relation = Relation.Standard;
			groupResult.GroupType = LoadGroupType.Variable;
			// Default factors: 1.5 for variable loads, 1.35 and 1.0 for the unfavourable and
			// favourable permanent loads.
			groupResult.GammaQ = 1.5;
			groupResult.GammaGInf = 1.0;
			groupResult.GammaGSup = 1.35;
			return groupResult;
		}

		/// <summary>
		/// Create load groups from ElroLia.
		/// </summary>
		/// <param name="avmLoadGroup">load group from ElroLia</param>
		/// <returns>Load groups</returns>
		unsafe protected abstract LoadGroup CreateInternal(IElroLiaLoadGroup* avmLoadGroup);

		/// <summary>
		/// Create IDEA load group.
		/// </summary>
		/// <returns>IDEA load group</returns>
		protected abstract LoadGroup CreateNew();


		/// <summary>
		/// Convert ElroLia combination type to IDEA version.
		/// </summary>
		/// <param name="avmCombinationType">combination type from ElroLia</param>
		/// <returns>combination type from IDEA</returns>
		static Relation GetCombinationType(EGroupCombinationType avmCombinationType)
		{
			// Only the ecmot_English combination type becomes Exclusive; every other type is
			// Standard.
			if (avmCombinationType == EGroupCombinationType.ecmot_English)
			{
				return Relation.Exclusive;
			}
			else
			{
				return Relation.Standard;
			}
		}

		/// <summary>
		/// Convert load groups from ElroLia to load groups in IDEA.
		/// </summary>
		/// <param name="avmGroupType">group type from ElroLia</param>
		/// <returns>IDEA group</returns>
		static LoadGroupType GetLoadGroupType(ELoadGroupType avmGroupType)
		{
			switch (avmGroupType)
			{
				case ELoadGroupType.SC_Permanent:
				case ELoadGroupType.SC_BasicPermanent:
				{
					return LoadGroupType.Permanent;
				}
				case ELoadGroupType.SC_BasicVariable:
				{
					// The cases that break fall through to Variable after the switch, the same as
					// unlisted types.
					break;
				}
				case ELoadGroupType.SC_Seismic:
				{
					return LoadGroupType.Seismic;
				}
				case ELoadGroupType.SC_Variable:
				{
					break;
				}
				case ELoadGroupType.SC_CombinedResponseSpectra:
				{
					return LoadGroupType.Seismic;
				}
				case ELoadGroupType.SC_WindPressure:
				{
					break;
				}
				case ELoadGroupType.SC_Snow:
				{
					break;
				}
				case ELoadGroupType.SC_AdaptedResponseSpectra:
				case ELoadGroupType.SC_ResponseSpectraVertical:
				{
					return LoadGroupType.Variable;
				}
				case ELoadGroupType.SC_Accidental:
				{
					return LoadGroupType.Accidental;
				}
			}
			return LoadGroupType.Variable;
		}


		/// <summary>
		/// Country code.
		/// </summary>
		private CountryCode m_countryCode;
	}

	internal partial class LoadGroupAxisFactoryEc : LoadGroupAxisFactory
	{
		protected override LoadGroup CreateNew()
		{
			LoadGroup groupResult = new LoadGroupEC();
			return groupResult;
		}
	}

	internal partial class LoadGroupAxisFactorySia : LoadGroupAxisFactory
	{
		protected override LoadGroup CreateNew()
		{
			LoadGroup groupResult = new LoadGroupSIA();
			return groupResult;
		}
	}
}
