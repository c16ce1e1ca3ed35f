/*
 * Builds material objects for concrete, reinforcement, prestressing steel, structural steel,
 * timber, general, welding, bolt and headed-stud grades, and registers them in the containers of
 * an IContainerStorage. Three paths recur: default objects made through the base
 * CreatePersistentObj with the shared materialId counter, new objects stored under a caller-given
 * Id with AddWithId, and named objects looked up in the MPRL library through MprlToolsForMaterial2
 * with a filter and then added. The NoAddToContainer variants stop after the lookup and only set
 * Id. Each library lookup hands the tool a second factory built on the same MPRL manager but with
 * a null container storage.
 */
using GALVENO.DataModel;
using SyneLin.MPRL;
using SyneLin.MprlModel;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// Factory methods for creation of Material objects
	/// </summary>
	[ComVisible(true)]
	public class MaterialFactoryEN2023 : ModelItemFactoryBase, IMaterialFactory
	{
		/// <summary>
		/// Passed by ref into every CreatePersistentObj and AddPersistentObj call, and the value it
		/// holds afterwards is written into the material's Id; the Id-taking overloads leave it
		/// alone.
		/// </summary>
		int materialId;
		/// <summary>
		/// Used by every name-based lookup; it may be null because the constructor parameter
		/// defaults to null, and it is passed on unchanged to the helper factories.
		/// </summary>
		private IMprlManager mprl;

		/// <summary>
		/// public constructor
		/// </summary>
		/// <param name="containerStorage">
		/// Container for created objects
		/// </param>
		public MaterialFactoryEN2023(IContainerStorage containerStorage, IMprlManager mprlManager = null) : base(containerStorage)
		{
			mprl = mprlManager;
		}

		#region IMaterialFactory Members

		public IMaterial CreateMatConcrete(int orderInCode)
		{
			// The base call receives materialId by reference, and the value left there is copied
			// into Id, so Id matches the counter state after this call.
			IMaterial mat = CreatePersistentObj<MatConcreteEN2023, IMaterial>(ref materialId);
			mat.Id = materialId;
			mat.SetOrderInCode(orderInCode);
			return mat;
		}

		/// <summary>
		/// Stores a fresh concrete object under the caller's Id instead of advancing materialId; Id
		/// is set on the object before AddWithId.
		/// </summary>
		public IMaterial CreateMatConcrete(int orderInCode, int Id)
		{
			IContainer<IMaterial> mats = this.containerStorage.GetContainer<IMaterial>();

			IMatConcrete newMat = new MatConcreteEN2023();
			newMat.Id = Id;
			
			mats.AddWithId(newMat, Id);
			newMat.SetOrderInCode(orderInCode);

			return newMat;
		}

		/// <summary>
		/// Looks the name up through CreateConcrete; when found, the object gets the caller's Id
		/// and goes into the IMaterial container, otherwise null is returned and nothing is stored.
		/// </summary>
		public IMaterial CreateMatConcrete(string name, int Id)
		{
			IMaterial newMat = CreateConcrete(name);
			if(newMat != null)
			{
				IContainer<IMaterial> mats = this.containerStorage.GetContainer<IMaterial>();
				
				newMat.Id = Id;
				mats.AddWithId(newMat, Id);
			}
			return newMat;
		}

		/// <summary>
		/// Creates a new concrete material and doesn't add it to the container
		/// </summary>
		/// <param name="name"></param>
		/// <param name="Id"></param>
		/// <returns></returns>
		public IMaterial CreateMatConcreteNoAddToContainer(string name, int Id)
		{
			// Same lookup as CreateMatConcrete(string, int), but the result is never stored; only
			// Id is assigned, so the caller decides where it goes.
			IMaterial newMat = CreateConcrete(name);
			if (newMat != null)
			{
				newMat.Id = Id;
			}
			return newMat;
		}

		/// <summary>
		/// Shared by the concrete creators: the filter restricts the lookup to the Materials table,
		/// concrete entries, country EC and the EN2004 concrete edition.
		/// </summary>
		private IMaterial CreateConcrete(string name)
		{
			IMprlFilter filter = new MprlFilter()
			{
				ContainerType = TableContainerType.Materials,
				MaterialFilter = MaterialType.Concrete,
				CountryCodeFilter = GALVENO.CountryCode.CountryEC,
				CodeEditionFilter = new CodeEditions.CodeEditionData
				{
					ConcreteEdition = CodeEditions.ConcreteCodeEdition.EN2004
				}
			};
			// The helper factory has its own materialId and no container storage, so this
			// factory's counter and containers are not handed to the tool; only the MPRL manager
			// is shared.
			MaterialFactoryEN2023 factoryEN = new MaterialFactoryEN2023(null, mprl);
			return MprlToolsForMaterial2.CreateMaterialECEN(name, mprl, factoryEN, filter);
		}

		/// <summary>
		/// A null lookup skips AddMatConcrete, so a name not in the library leaves materialId
		/// unchanged and returns null.
		/// </summary>
		public IMaterial CreateMatConcrete(string name)
		{
			IMaterial concrete = CreateConcrete(name);
			if(concrete != null)
				AddMatConcrete(concrete);
			return concrete;
		}

		public void AddMatConcrete(IMaterial mat)
		{
			// The value of materialId after the base call becomes the object's Id, replacing any
			// Id it already had.
			base.AddPersistentObj(mat, ref materialId);
			mat.Id = materialId;
		}

		/// <summary>
		/// Puts mat in the IMaterial container under Id as given; materialId is not touched.
		/// </summary>
		public void AddMatConcrete(IMaterial mat, int Id)
		{
			IContainer<IMaterial> mats = this.containerStorage.GetContainer<IMaterial>();
			mats.AddWithId(mat, Id);
		}

		public IMaterial CreateMatReinforcement(int orderInCode)
		{
			// The base call is typed to IMatReinforcement, so the object is created as the
			// reinforcement interface while still returned as IMaterial.
			IMatReinforcement mat = CreatePersistentObj<MatReinforcementECEN, IMatReinforcement>(ref materialId);
			mat.Id = materialId;
			mat.SetOrderInCode(orderInCode);
			return mat;
		}

		/// <summary>
		/// Same find-then-add pattern as CreateMatConcrete(string), using the reinforcement filter
		/// and AddMatReinforcement.
		/// </summary>
		public IMaterial CreateMatReinforcement(string name)
		{
			IMaterial mat = CreateReinforcement(name);
			if (mat != null)
			{
				AddMatReinforcement(mat);
			}
			return mat;
		}

		/// <summary>
		/// Creates a new reinforcement material and doesn't add it to the container
		/// </summary>
		/// <param name="name"></param>
		/// <param name="Id"></param>
		/// <returns></returns>
		public IMaterial CreateMatReinforcementNoAddToContainer(string name, int Id)
		{
			IMaterial mat = CreateReinforcement(name);
			if(mat != null)
			{
				mat.Id = Id;
			}
			return mat;
		}

		/// <summary>
		/// Differs from CreateConcrete only in MaterialFilter being Reinforcement.
		/// </summary>
		private IMaterial CreateReinforcement(string name)
		{
			IMprlFilter filter = new MprlFilter()
			{
				ContainerType = TableContainerType.Materials,
				MaterialFilter = MaterialType.Reinforcement,
				CountryCodeFilter = GALVENO.CountryCode.CountryEC,
				CodeEditionFilter = new CodeEditions.CodeEditionData
				{
					ConcreteEdition = CodeEditions.ConcreteCodeEdition.EN2004
				}
			};
			MaterialFactoryEN2023 factoryEN = new MaterialFactoryEN2023(null, mprl);
			return MprlToolsForMaterial2.CreateMaterialECEN(name, mprl, factoryEN, filter);
		}

		public void AddMatReinforcement(IMaterial mat)
		{
			// mat is cast with as, so the base call sees it as IMatReinforcement; mat.Id is then
			// set from materialId.
			base.AddPersistentObj(mat as IMatReinforcement, ref materialId);
			mat.Id = materialId;
		}

		public void AddMatReinforcement(IMaterial mat, int Id)
		{
			// Reinforcement goes into the IMatReinforcement container, not the IMaterial container
			// used by the concrete and steel overloads.
			IContainer<IMatReinforcement> mats = this.containerStorage.GetContainer<IMatReinforcement>();
			mats.AddWithId(mat as IMatReinforcement, Id);
		}

		public IMaterial CreateMatPrestressSteel(int orderInCode)
		{
			IMatPrestressSteel mat = CreatePersistentObj<MatPrestressSteelECEN, IMatPrestressSteel>(ref materialId);
			mat.Id = materialId;
			mat.SetOrderInCode(orderInCode);
			return mat;
		}
		public IMaterial CreateMatPrestressSteel(string name)
		{
			// Prestressing steel comes from the PrestresingSteel table with no MaterialFilter,
			// still limited to country EC and the EN2004 edition.
			IMprlFilter filter = new MprlFilter()
			{
				ContainerType = TableContainerType.PrestresingSteel,
				CountryCodeFilter = GALVENO.CountryCode.CountryEC,
				CodeEditionFilter = new CodeEditions.CodeEditionData
				{
					ConcreteEdition = CodeEditions.ConcreteCodeEdition.EN2004
				}
			};
			MaterialFactoryEN2023 factoryEN = new MaterialFactoryEN2023(null, mprl);
			IMaterial mat = MprlToolsForMaterial2.CreateMaterialECEN(name, mprl, factoryEN, filter);
			if(mat != null)
			{
				// Stored through AddMatPrestressSteel, which passes the material to the base class
				// as IMatPrestressSteel.
				AddMatPrestressSteel(mat);
			}
			return mat;
		}

		/// <summary>
		/// Uses the IMatPrestressSteel container and sets Id on the object before AddWithId.
		/// </summary>
		public IMaterial CreateMatPrestressSteel(int orderInCode, int Id)
		{
			IContainer<IMatPrestressSteel> mats = this.containerStorage.GetContainer<IMatPrestressSteel>();

			IMatPrestressSteel newMat = new MatPrestressSteelECEN();
			newMat.Id = Id;
			mats.AddWithId(newMat, Id);
			newMat.SetOrderInCode(orderInCode);

			return newMat;
		}
		public void AddMatPrestressSteel(IMaterial mat)
		{
			base.AddPersistentObj(mat as IMatPrestressSteel, ref materialId);
			mat.Id = materialId;
		}
		/// <summary>
		/// Typed IMatPrestressSteel, so callers holding only an IMaterial must use the other
		/// overload or cast first.
		/// </summary>
		public void AddMatPrestressSteel(IMatPrestressSteel mat, int Id)
		{
			IContainer<IMatPrestressSteel> mats = this.containerStorage.GetContainer<IMatPrestressSteel>();
			mats.AddWithId(mat, Id);
		}

		public IMaterial CreateMatSteel(int orderInCode)
		{
			IMaterial mat = CreatePersistentObj<MatSteelECEN, IMaterial>(ref materialId);
			mat.Id = materialId;
			mat.SetOrderInCode(orderInCode);
			return mat;
		}

		/// <summary>
		/// Places a fresh steel object in the IMaterial container under Id; materialId is not
		/// advanced.
		/// </summary>
		public IMaterial CreateMatSteel(int orderInCode, int Id)
		{
			IMaterial mat = new MatSteelECEN();
			IContainer<IMaterial> mats = this.containerStorage.GetContainer<IMaterial>();
			mats.AddWithId(mat, Id);
			mat.SetOrderInCode(orderInCode);
			return mat;
		}
		/// <summary>
		/// Found steel is added through AddMatSteel, which assigns its Id from materialId.
		/// </summary>
		public IMaterial CreateMatSteel(string name)
		{
			IMaterial material = CreateSteel(name);
			if(material != null)
			{
				AddMatSteel(material);
			}

			return material;
		}

		public IMaterial CreateMatSteel(string name, int Id)
		{
			IMaterial mat = CreateSteel(name);
			// Returns null, and adds nothing, when the library has no steel of this name.
			if (mat != null)
			{
				IContainer<IMaterial> mats = this.containerStorage.GetContainer<IMaterial>();
				mats.AddWithId(mat, Id);
			}


			return mat;
		}

		/// <summary>
		/// Creates a new steel material and doesn't add it to the container
		/// </summary>
		/// <param name="name"></param>
		/// <param name="Id"></param>
		/// <returns></returns>
		public IMaterial CreateMatSteelNoAddToContainer(string name, int Id)
		{
			IMaterial newMat = CreateSteel(name);
			if (newMat != null)
			{
				newMat.Id = Id;
			}
			return newMat;
		}

		/// <summary>
		/// Steel filter: Materials table, Steel type, country EC and the EN2004 concrete edition.
		/// </summary>
		private IMaterial CreateSteel(string name)
		{
			IMprlFilter filter = new MprlFilter()
			{
				ContainerType = TableContainerType.Materials,
				MaterialFilter = MaterialType.Steel,
				CountryCodeFilter = GALVENO.CountryCode.CountryEC,
				CodeEditionFilter = new CodeEditions.CodeEditionData
				{
					ConcreteEdition = CodeEditions.ConcreteCodeEdition.EN2004
				}
			};
			MaterialFactoryEN2023 factoryEN = new MaterialFactoryEN2023(null, mprl);
			return MprlToolsForMaterial2.CreateMaterialECEN(name, mprl, factoryEN, filter);
		}

		public void AddMatSteel(IMaterial mat)
		{
			base.AddPersistentObj(mat, ref materialId);
			mat.Id = materialId;
		}

		public void AddMatSteel(IMaterial mat, int Id)
		{
			IContainer<IMaterial> mats = this.containerStorage.GetContainer<IMaterial>();
			// Id is written to the object before the add, so the object's Id and its container key
			// agree.
			mat.Id = Id;
			mats.AddWithId(mat, Id);
		}

		/// <summary>
		/// Same body as CreateMatTimber(int), but typed as IMatTimber for callers that need the
		/// timber interface.
		/// </summary>
		public IMatTimber CreateMaterialTimber(int Id)
		{
			MatTimberECEN newMat = new MatTimberECEN();

			IContainer<IMaterial> mats = this.containerStorage.GetContainer<IMaterial>();
			mats.AddWithId(newMat, Id);
			return newMat;
		}
		/// <summary>
		/// Timber, general and welding defaults have no orderInCode step; only Id is set after the
		/// base call.
		/// </summary>
		public IMaterial CreateMatTimber()
		{
			IMaterial newMat = CreatePersistentObj<MatTimberECEN, IMaterial>(ref materialId);
			newMat.Id = materialId;
			return newMat;
		}
		public IMaterial CreateMatTimber(int Id)
		{
			MatTimberECEN newMat = new MatTimberECEN();

			IContainer<IMaterial> mats = this.containerStorage.GetContainer<IMaterial>();
			mats.AddWithId(newMat, Id);
			return newMat;
		}

		public IMaterial CreateMatGeneral()
		{
			IMaterial newMat = CreatePersistentObj<MaterialGeneral, IMaterial>(ref materialId);
			newMat.Id = materialId;
			return newMat;
		}

		/// <summary>
		/// Stores a MaterialGeneral under Id in the IMaterial container without touching
		/// materialId.
		/// </summary>
		public IMaterial CreateMatGeneral(int Id)
		{
			MaterialGeneral newMat = new MaterialGeneral();
			IContainer<IMaterial> mats = this.containerStorage.GetContainer<IMaterial>();
			mats.AddWithId(newMat, Id);
			return newMat;
		}
		public void AddMatGeneral(IMaterial mat)
		{
			base.AddPersistentObj(mat, ref materialId);
			mat.Id = materialId;
		}

		public IMaterial CreateMatWelding()
		{
			IMaterial newMat = CreatePersistentObj<WeldingMaterialECEN, IMaterial>(ref materialId);
			newMat.Id = materialId;
			return newMat;
		}

		public IMaterial CreateMatWelding(string name)
		{
			// This filter sets no CountryCodeFilter, unlike CreateMatWelding(string, int);
			// CreateWeldingMaterial is used instead of CreateMaterialECEN.
			IMprlFilter filter = new MprlFilter()
			{
				ContainerType = TableContainerType.Materials,
				MaterialFilter = MaterialType.Welding,
				CodeEditionFilter = new CodeEditions.CodeEditionData
				{
					ConcreteEdition = CodeEditions.ConcreteCodeEdition.EN2004
				}
			};

			IMaterial mat;
			MaterialFactoryEN2023 factoryEN = new MaterialFactoryEN2023(null, mprl);
			mat = MprlToolsForMaterial2.CreateWeldingMaterial(name, mprl, factoryEN, filter);
			if(mat != null)
			{
				AddMatWelding(mat);
			}
			return mat;
		}

		public IMaterial CreateMatWelding(string name, int Id)
		{
			IMprlFilter filter = new MprlFilter()
			{
				ContainerType = TableContainerType.Materials,
				MaterialFilter = MaterialType.Welding,
				CountryCodeFilter = GALVENO.CountryCode.CountryEC,
				CodeEditionFilter = new CodeEditions.CodeEditionData
				{
					ConcreteEdition = CodeEditions.ConcreteCodeEdition.EN2004
				}
			};
			IMaterial mat;
			MaterialFactoryEN2023 factoryEN = new MaterialFactoryEN2023(null, mprl);
			mat = MprlToolsForMaterial2.CreateWeldingMaterial(name, mprl, factoryEN, filter);
			if(mat !=null)
			{
				// A found welding material is keyed by the caller's Id; materialId stays
				// untouched.
				containerStorage.GetContainer<IMaterial>().AddWithId(mat, Id);
			}
			return mat;
		}

		public void AddMatWelding(IMaterial mat)
		{
			base.AddPersistentObj(mat, ref materialId);
			mat.Id = materialId;
		}

		public IMaterial CreateMatBoltGrade(int orderInCode)
		{
			// CreatePersistentObj returns IMaterial, so the object is cast back to
			// MaterialBoltGrade to set Code to CountryEC before Id and order are assigned.
			IMaterial newMat = CreatePersistentObj<MaterialBoltGrade, IMaterial>(ref materialId);
			(newMat as MaterialBoltGrade).Code = GALVENO.CountryCode.CountryEC;
			newMat.Id = materialId;
			newMat.SetOrderInCode(orderInCode);
			return newMat;
		}

		public IMaterial CreateMatBoltGrade(string name)
		{
			// Bolt grades come from the Materials table with Bolt type and no country filter,
			// built by CreateBoltGrade; a hit is added through AddMatBoltGrade.
			IMprlFilter filter = new MprlFilter()
			{
				ContainerType = TableContainerType.Materials,
				MaterialFilter = MaterialType.Bolt,
				CodeEditionFilter = new CodeEditions.CodeEditionData
				{
					ConcreteEdition = CodeEditions.ConcreteCodeEdition.EN2004
				}
			};
			IMaterial mat;
			MaterialFactoryEN2023 factoryEN = new MaterialFactoryEN2023(null, mprl);
			mat = MprlToolsForMaterial2.CreateBoltGrade(name, mprl, factoryEN, filter);
			if (mat != null)
			{
				AddMatBoltGrade(mat);
			}
			return mat;
		}

		public void AddMatBoltGrade(IMaterial mat)
		{
			base.AddPersistentObj(mat, ref materialId);
			mat.Id = materialId;
		}

		/// <summary>
		/// Like the bolt grade, the stud grade gets Code CountryEC through a cast; it has no
		/// orderInCode step and no name-based overload.
		/// </summary>
		public IMaterial CreateMatHeadedStudGrade()
		{
			IMaterial newMat = CreatePersistentObj<MaterialHeadedStudGrade, IMaterial>(ref materialId);
			(newMat as MaterialHeadedStudGrade).Code = GALVENO.CountryCode.CountryEC;
			newMat.Id = materialId;
			return newMat;
		}

		#endregion
	}
}
