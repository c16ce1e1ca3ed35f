using GALVENO.Common.Reflection;
using SyneLin.MPRL;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Material;

namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// Makes the structural-model material of a library (MPRL) material: the code's factory makes
	/// the material of the element's kind and the element's values go onto the properties of the
	/// same name. The lookups by name return null when the manager is null or finds no item of
	/// that name; the conversions return null for an item that is not a material.
	/// </summary>
	public static class MprlToolsForMaterial2
	{
		public static IMaterial CreateMaterialECEN(string name, IMprlManager mprl, IMaterialFactory factory, IMprlFilter filter) => Create(name, mprl, factory, filter);
		public static IMaterial CreateMaterialECEN(IMprlElement element, IMaterialFactory factory) => Create(element, factory);

		public static IMaterial CreateMaterialSIA(string name, IMprlManager mprl, IMaterialFactory factory, IMprlFilter filter) => Create(name, mprl, factory, filter);
		public static IMaterial CreateMaterialSIA(IMprlElement element, IMaterialFactory factory) => Create(element, factory);

		public static IMaterial CreateAmericanMaterial(string name, IMprlManager mprl, IMaterialFactory factory, IMprlFilter filter) => Create(name, mprl, factory, filter);
		public static IMaterial CreateAmericanMaterial(IMprlElement element, IMaterialFactory factory) => Create(element, factory);

		public static IMaterial CreateAASHTOMaterial(string name, IMprlManager mprl, IMaterialFactory factory, IMprlFilter filter) => Create(name, mprl, factory, filter);

		public static IMaterial CreateCanadianMaterial(IMprlElement element, IMaterialFactory factory) => Create(element, factory);

		public static IMaterial CreateMaterialGFRP(IMprlElement element, IMaterialFactory factory) => Create(element, factory);

		public static IMaterial CreateMaterialRUS(IMprlElement element, IMaterialFactory factory) => Create(element, factory);

		public static IMaterial CreateMaterialCHN(IMprlElement element, IMaterialFactory factory) => Create(element, factory);

		public static IMaterial CreateMaterialIND(IMprlElement element, IMaterialFactory factory) => Create(element, factory);

		public static IMaterial CreateMaterialHKG(IMprlElement element, IMaterialFactory factory) => Create(element, factory);

		public static IMaterial CreateWeldingMaterial(string name, IMprlManager mprl, IMaterialFactory factory, IMprlFilter filter) => Create(name, mprl, factory, filter);

		public static IMaterial CreateBoltGrade(string name, IMprlManager mprl, IMaterialFactory factory, IMprlFilter filter) => Create(name, mprl, factory, filter);

		private static IMaterial Create(string name, IMprlManager mprl, IMaterialFactory factory, IMprlFilter filter)
		{
			if (mprl == null)
				return null;

			return mprl.GetMprlElement(filter, name) is IMprlElement element ? Create(element, factory) : null;
		}

		private static IMaterial Create(IMprlElement element, IMaterialFactory factory)
		{
			IMaterial material;
			if (element is IMprlMaterial mprlMaterial)
			{
				switch (mprlMaterial.MaterialType)
				{
					case MaterialType.Concrete:
						material = factory.CreateMatConcrete(0);
						break;
					case MaterialType.Reinforcement:
						material = factory.CreateMatReinforcement(0);
						break;
					case MaterialType.Steel:
						material = factory.CreateMatSteel(0);
						break;
					case MaterialType.Timber:
						material = factory.CreateMatTimber();
						break;
					case MaterialType.Weld:
						material = factory.CreateMatWelding();
						break;
					case MaterialType.BoltGrade:
						material = factory.CreateMatBoltGrade(0);
						break;
					case MaterialType.SteelStrand:
						material = factory.CreateMatPrestressSteel(0);
						break;
					default:
						return null;
				}
			}
			else
			{
				return null;
			}

			ReflectionTools.CopyProperties(element, material);
			return material;
		}
	}
}
