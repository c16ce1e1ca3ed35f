/*
 * Wraps one library element from storage into a view model that holds both the original element
 * and an object suited for display. The constructor picks the wrapped object by the element's
 * runtime type. Cross sections are rebuilt through a cross-section factory, and steel strands and
 * plate thickness are passed through as they are. Materials are rebuilt by a factory chosen from
 * their country code, and bolt assemblies get their own view model. Element and MprlElement raise
 * change notification through SetProperty, so a bound view updates when either is assigned.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.Canadian;
using GALVENO.StructModel.Libraries.Material.CHN;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.StructModel.Libraries.Material.HKG;
using GALVENO.StructModel.Libraries.Material.IND;
using GALVENO.StructModel.Libraries.Material.RUS;
using GALVENO.StructModel.Libraries.Material.SIA;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.SteelStrands;
using PrideZa.Mvvm.Vm;
using SyneLin.MprlModel.Material;

namespace SyneLin.MprlClient.ViewModel
{
	public class ElementVM : BindableBase
	{
		/// <summary>
		/// Display object: an ICrossSection, a material built by a regional factory, a bolt
		/// assembly view model or the element itself, depending on the constructor branch.
		/// </summary>
		private object _element;
		private IMprlElement _mprlElement;

		/// <summary>
		/// If the element matches none of the four type tests, neither property is assigned and
		/// both stay null.
		/// </summary>
		public ElementVM(IMprlElement element, IStorage storage)
		{
			if (element is MprlModel.CrossSections.IMprlCrossSection)
			{
				CssFactory cssFactory = new CssFactory(null ,null);

				MaterialFactoryECEN materialFactory = new MaterialFactoryECEN(null, null);

				// The cross section is built with the steel returned by CreateMatSteel(0) from the
				// Eurocode factory, whatever the element's own country code is.
				ICrossSection cs =
						MprlToolsForCrossSection2.CreateCrossSection(
								element,
								materialFactory.CreateMatSteel(0),
								cssFactory
								, false, false);

				Element = cs;

				MprlElement = element;
			}
			else if (element is IMprlSteelStrandsECEN ||
					 element is IMprlSteelStrandsSIA ||
					 element is MprlModel.PlateThickness.ISteelPlateThickness
					)
			{
				Element = element;

				MprlElement = element;
			}
			else if (element is IMprlMaterial)
			{
				IMprlMaterial mI = element as IMprlMaterial;


				object m = null;

				// High-strength steel is tested before the country code, so such a material is
				// shown as it is, even when its code is one of those listed below.
				if (mI.MaterialType == MprlModel.MaterialType.HighStrengthSteel)
				{
					m = element;
				}
				else if (mI.CountryCode == GALVENO.CountryCode.EN_EUROCODE)
				{
					MaterialFactoryECEN materialFactory = new MaterialFactoryECEN(null, null);

					m = MprlToolsForMaterial2.CreateMaterialECEN(element, materialFactory);
				}
				else if (mI.CountryCode == GALVENO.CountryCode.CH_SIA)
				{
					MaterialFactorySIA materialFactory = new MaterialFactorySIA(null, null);
					m = MprlToolsForMaterial2.CreateMaterialSIA(element, materialFactory);
				}
				else if (mI.CountryCode == GALVENO.CountryCode.AM_AISC)
				{
					MaterialFactoryAmerican materialFactory = new MaterialFactoryAmerican(null, null);
					m = MprlToolsForMaterial2.CreateAmericanMaterial(element, materialFactory);
				}
				else if (mI.CountryCode == GALVENO.CountryCode.CA_CAN)
				{
					MaterialFactoryCAN materialFactory = new MaterialFactoryCAN(null, null);
					m = MprlToolsForMaterial2.CreateCanadianMaterial(element, materialFactory);
				}
				else if (mI.CountryCode == GALVENO.CountryCode.GFRP)
				{
					MaterialFactoryGFRP materialFactory = new MaterialFactoryGFRP(null, null);
					m = MprlToolsForMaterial2.CreateMaterialGFRP(element, materialFactory);
				}
				else if (mI.CountryCode == GALVENO.CountryCode.RUS)
				{
					MaterialFactoryRUS materialFactory = new MaterialFactoryRUS(null, null);
					m = MprlToolsForMaterial2.CreateMaterialRUS(element, materialFactory);
				}
				else if (mI.CountryCode == GALVENO.CountryCode.CN)
				{
					MaterialFactoryCHN materialFactory = new MaterialFactoryCHN(null, null);
					m = MprlToolsForMaterial2.CreateMaterialCHN(element, materialFactory);
				}
				else if (mI.CountryCode == GALVENO.CountryCode.IN)
				{
					MaterialFactoryIND materialFactory = new MaterialFactoryIND(null, null);
					m = MprlToolsForMaterial2.CreateMaterialIND(element, materialFactory);
				}
				else if (mI.CountryCode == GALVENO.CountryCode.HK_HKG)
				{
					MaterialFactoryHKG materialFactory = new MaterialFactoryHKG(null, null);
					m = MprlToolsForMaterial2.CreateMaterialHKG(element, materialFactory);
				}
				// With a country code not listed above, m stays null, so Element is null while
				// MprlElement still holds the element.
				Element = m;

				MprlElement = element;
			}
			else if (element is IMprlFastener)
			{
				if (element is IBoltAssembly)
				{
					// Bolt assemblies get their own view model, which also receives the storage;
					// other fasteners are shown as they are.
					Element = new BoldAssemblyVM(element as IBoltAssembly, storage);
				}
				else
				{
					Element = element;
				}

				MprlElement = element;
			}
		}


		public object Element
		{
			get { return _element; }
			set { SetProperty(ref _element, value); }
		}

		public IMprlElement MprlElement
		{
			get { return _mprlElement; }
			set { SetProperty(ref _mprlElement, value); }
		}
	}
}
