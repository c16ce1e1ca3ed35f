/*
 * Creates AASHTO material objects and registers them in the material containers of the storage
 * passed to the constructor. Most material kinds can be made in three ways. The first creates the
 * object through the base class persistence helpers, which take the next Id from the shared
 * materialId counter. The second registers the object under an Id the caller gives, through
 * AddWithId on the container. The third looks the name up in the material library manager with an
 * American-code filter, then registers the result only when it is not null; the NoAddToContainer
 * variants only stamp the given Id and leave registration to the caller.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using SyneLin.MprlModel;
using SyneLin.MPRL;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
    /// <summary>
    /// MaterialFactoryAASHTO is used to create the AASHTO model materials.
    /// Materials created by name are looked up using the <see cref="IMprlManager"/> passed to the constructor.
    /// </summary>

    [ComVisibleAttribute(true)]
    public class MaterialFactoryAASHTO : ModelItemFactoryBase, IMaterialFactory
    {
        /// <summary>
        /// Running Id counter shared by every material kind this factory registers. It is passed by
        /// reference to CreatePersistentObj and AddPersistentObj and then copied onto the new
        /// material's Id, so concrete, steel, bolts and the rest draw from one sequence.
        /// </summary>
        private int materialId = 0;
        /// <summary>
        /// Library manager used for every lookup by name; it may be null because the constructor
        /// parameter defaults to null, and it is passed unchanged to each temporary factory built
        /// for a lookup.
        /// </summary>
        private readonly IMprlManager mprl;

        public MaterialFactoryAASHTO(IContainerStorage containerStorage, IMprlManager mprlManager = null) : base(containerStorage)
        {
            mprl = mprlManager;
        }

        /// <summary>
        /// Creates the concrete material with orderInCode
        /// </summary>
        /// <param name="orderInCode">The order in code. </param>
        public IMaterial CreateMatConcrete(int orderInCode)
        {
            // The base helper creates and stores the concrete with the counter passed by
            // reference; the Id is then read back from materialId, so this assignment must follow
            // the call.
            IMaterial concrete = CreatePersistentObj<MatConcreteAASHTO, IMaterial>(ref materialId);
            concrete.Id = materialId;
            concrete.SetOrderInCode(orderInCode);
            return concrete;
        }

        /// <summary>
        /// Creates the concrete material with orderInCode and Id
        /// </summary>
        /// <param name="orderInCode">The order in code. </param>
        /// <param name="Id">Material Identificator. </param>
        public IMaterial CreateMatConcrete(int orderInCode, int Id)
        {
            // Unlike the overload above, the caller supplies the Id and the running counter is
            // left untouched.
            IMatConcrete concrete = new MatConcreteAASHTO();
            var container = containerStorage.GetContainer<IMaterial>();
            concrete.Id = Id;
            // Registration uses the caller's Id directly, so callers must keep these Ids apart
            // from the counter sequence themselves.
            container.AddWithId(concrete, Id);
            concrete.SetOrderInCode(orderInCode);
            return concrete;
        }

        public IMaterial CreateMatConcrete(string name)
        {
            // The library may find no material for the name; null is then returned as is and
            // nothing is registered.
            IMaterial concrete = CreateConcrete(name);
            if (concrete != null)
            {
                AddMatConcrete(concrete);
            }
            return concrete;
        }

        public IMaterial CreateMatConcrete(string name, int Id)
        {
            IMaterial concrete = CreateConcrete(name);
            if (concrete != null)
            {
                var container = containerStorage.GetContainer<IMaterial>();
                // The found material is stored in the IMaterial container under the caller's Id
                // rather than a counter Id.
                container.AddWithId(concrete, Id);
            }
            return concrete;
        }

        public IMaterial CreateMatConcreteNoAddToContainer(string name, int Id)
        {
            // Builds the material from the library and only stamps the given Id; the caller
            // decides whether and where to register it.
            IMaterial concrete = CreateConcrete(name);
            if (concrete != null)
            {
                concrete.Id = Id;
            }
            return concrete;
        }

        private IMaterial CreateConcrete(string name)
        {
            // The lookup is restricted to the current table container, concrete materials and the
            // American country code; the reinforcement, steel, welding and bolt lookups differ
            // only in the material type.
            IMprlFilter filter = new MprlFilter()
            {
                ContainerType = TableContainerType.Current,
                MaterialFilter = MaterialType.Concrete,
                CountryCodeFilter = CountryCode.rAmerican,
            };
            // This local, named like the inherited field and hiding it here, is a separate factory
            // with null storage that the library tool receives. This factory's containers are not
            // touched until the caller adds the result.
            MaterialFactoryAASHTO containerStorage = new MaterialFactoryAASHTO(null, mprl);
            return MprlToolsForMaterial2.CreateAASHTOMaterial(name, mprl, containerStorage, filter);
        }

        public void AddMatConcrete(IMaterial mat)
        {
            // Goes through the counter path, so the material gets the next Id in the shared
            // sequence regardless of any Id it carried before.
            AddPersistentObj<IMaterial>(mat, ref materialId);
            mat.Id = materialId;
        }

        public void AddMatConcrete(IMaterial mat, int Id)
        {
            var container = containerStorage.GetContainer<IMaterial>();
            container.AddWithId(mat, Id);
        }

        public IMaterial CreateMatReinforcement(int orderInCode)
        {
            // The type parameter IMatReinforcement selects the reinforcement container rather than
            // the general IMaterial one used for concrete.
            IMatReinforcement reinforcement = CreatePersistentObj<MatReinforcementAASHTO, IMatReinforcement>(ref materialId);
            reinforcement.Id = materialId;
            reinforcement.SetOrderInCode(orderInCode);
            return reinforcement;
        }

        public IMaterial CreateMatReinforcement(string name)
        {
            IMaterial reinforcement = CreateReinforcement(name);
            if (reinforcement != null)
            {
                AddMatReinforcement(reinforcement);
            }
            return reinforcement;
        }

        public IMaterial CreateMatReinforcementNoAddToContainer(string name, int Id)
        {
            IMaterial reinforcement = CreateReinforcement(name);
            if (reinforcement != null)
            {
                reinforcement.Id = Id;
            }
            return reinforcement;
        }

        private IMaterial CreateReinforcement(string name)
        {
            IMprlFilter filter = new MprlFilter()
            {
                ContainerType = TableContainerType.Current,
                MaterialFilter = MaterialType.ReinforceSteel,
                CountryCodeFilter = CountryCode.rAmerican,
            };
            MaterialFactoryAASHTO containerStorage = new MaterialFactoryAASHTO(null, mprl);
            return MprlToolsForMaterial2.CreateAASHTOMaterial(name, mprl, containerStorage, filter);
        }

        public void AddMatReinforcement(IMaterial mat)
        {
            // Reinforcement is stored in the IMatReinforcement container, matching
            // CreateMatReinforcement and the explicit-Id overload below.
            AddPersistentObj<IMatReinforcement>(mat as IMatReinforcement, ref materialId);
            mat.Id = materialId;
        }

        public void AddMatReinforcement(IMaterial mat, int Id)
        {
            var container = containerStorage.GetContainer<IMatReinforcement>();
            // Adds under the caller's Id without changing the material's own Id property.
            container.AddWithId(mat as IMatReinforcement, Id);
        }

        public IMaterial CreateMatPrestressSteel(int orderInCode)
        {
            IMatPrestressSteel prestressSteel = CreatePersistentObj<MatPrestressSteelAASHTO, IMatPrestressSteel>(ref materialId);
            prestressSteel.Id = materialId;
            prestressSteel.SetOrderInCode(orderInCode);
            return prestressSteel;
        }

        public IMaterial CreateMatPrestressSteel(int orderInCode, int Id)
        {
            // A new MatPrestressSteelAASHTO starts with the by-code relaxation table type and one
            // wire, as set in its constructor.
            IMatPrestressSteel prestressSteel = new MatPrestressSteelAASHTO();
            var container = containerStorage.GetContainer<IMatPrestressSteel>();
            // Stored in the IMatPrestressSteel container, the same one the counter path above
            // uses.
            container.AddWithId(prestressSteel, Id);
            prestressSteel.Id = Id;
            prestressSteel.SetOrderInCode(orderInCode);
            return prestressSteel;
        }

        public IMaterial CreateMatPrestressSteel(string name)
        {
            // Prestressing steel is looked up in the PrestressingSteel table container and, unlike
            // the other lookups, with no material-type filter.
            IMprlFilter filter = new MprlFilter()
            {
                ContainerType = TableContainerType.PrestressingSteel,
                CountryCodeFilter = CountryCode.rAmerican,
            };
            MaterialFactoryAASHTO containerStorage = new MaterialFactoryAASHTO(null, mprl);
            IMaterial material = MprlToolsForMaterial2.CreateAASHTOMaterial(name, mprl, containerStorage, filter);
            if (material != null)
            {
                AddMatPrestressSteel(material);
            }
            return material;
        }

        public void AddMatPrestressSteel(IMaterial mat)
        {
            // Goes through the IMatPrestressSteel container so name-created and order-created
            // prestress steel end up together.
            AddPersistentObj<IMatPrestressSteel>(mat as IMatPrestressSteel, ref materialId);
            mat.Id = materialId;
        }

        public void AddMatPrestressSteel(IMatPrestressSteel mat, int Id)
        {
            var container = containerStorage.GetContainer<IMatPrestressSteel>();
            container.AddWithId(mat, Id);
        }

        public IMaterial CreateMatSteel(int orderInCode)
        {
            IMaterial steel = CreatePersistentObj<MatSteelAASHTO, IMaterial>(ref materialId);
            steel.Id = materialId;
            steel.SetOrderInCode(orderInCode);
            return steel;
        }

        public IMaterial CreateMatSteel(string name, int Id)
        {
            // Null from the library means nothing is registered and null is returned.
            IMaterial steel = CreateSteel(name);

            if (steel != null)
            {
                var container = containerStorage.GetContainer<IMaterial>();
                container.AddWithId(steel, Id);
            }

            return steel;
        }

        public IMaterial CreateMatSteelNoAddToContainer(string name, int Id)
        {
            IMaterial steel = CreateSteel(name);
            if (steel != null)
            {
                steel.Id = Id;
            }
            return steel;
        }


        private IMaterial CreateSteel(string name)
        {
            // Same filter shape as the concrete lookup, restricted to structural steel materials.
            IMprlFilter filter = new MprlFilter()
            {
                ContainerType = TableContainerType.Current,
                MaterialFilter = MaterialType.Steel,
                CountryCodeFilter = CountryCode.rAmerican,
            };
            MaterialFactoryAASHTO containerStorage = new MaterialFactoryAASHTO(null, mprl);
            return MprlToolsForMaterial2.CreateAASHTOMaterial(name, mprl, containerStorage, filter);
        }


        public IMaterial CreateMatSteel(int orderInCode, int Id)
        {
            // Registered under the caller's Id in the IMaterial container; the material's Id
            // property is not assigned here.
            IMaterial steel = new MatSteelAASHTO();
            var container = containerStorage.GetContainer<IMaterial>();
            container.AddWithId(steel, Id);
            steel.SetOrderInCode(orderInCode);
            return steel;
        }

        public IMaterial CreateMatSteel(string name)
        {
            IMaterial steel = CreateSteel(name);
            if (steel != null)
            {
                AddMatSteel(steel);
            }
            return steel;
        }

        public void AddMatSteel(IMaterial mat)
        {
            AddPersistentObj<IMaterial>(mat, ref materialId);
            mat.Id = materialId;
        }

        public void AddMatSteel(IMaterial mat, int Id)
        {
            // A null material is ignored silently instead of being passed to the container.
            if (mat != null)
            {
                var container = containerStorage.GetContainer<IMaterial>();
                container.AddWithId(mat, Id);
            }
        }

        public IMatTimber CreateMaterialTimber(int Id)
        {
            // Same steps as CreateMatTimber(int) below; this entry point returns the timber
            // interface. The cast is needed because the container is typed for IMaterial.
            IMatTimber timber = new MaterialTimber();
            var container = containerStorage.GetContainer<IMaterial>();
            container.AddWithId((IMaterial)timber, Id);
            return timber;
        }

        public IMaterial CreateMatTimber()
        {
            // Timber has no order in code, so only the counter Id is stamped.
            IMaterial timber = CreatePersistentObj<MaterialTimber, IMaterial>(ref materialId);
            timber.Id = materialId;
            return timber;
        }
        public IMaterial CreateMatTimber(int Id)
        {
            // Same as CreateMaterialTimber, but the result is returned as IMaterial.
            IMatTimber timber = new MaterialTimber();
            var container = containerStorage.GetContainer<IMaterial>();
            container.AddWithId((IMaterial)timber, Id);
            return (IMaterial)timber;
        }

        public IMaterial CreateMatGeneral()
        {
            // General materials use the shared counter like every other counter-path material.
            IMaterial material = CreatePersistentObj<MaterialGeneral, IMaterial>(ref materialId);
            material.Id = materialId;
            return material;
        }

        public IMaterial CreateMatGeneral(int Id)
        {
            IMaterial material = new MaterialGeneral();
            var container = containerStorage.GetContainer<IMaterial>();
            container.AddWithId(material, Id);
            return material;
        }

        public void AddMatGeneral(IMaterial mat)
        {
            AddPersistentObj<IMaterial>(mat, ref materialId);
            mat.Id = materialId;
        }

        public IMaterial CreateMatWelding()
        {
            // Creating a welding material without a name is not supported and always throws, with
            // the method name as the message; use the name-based overloads.
            throw new NotImplementedException("CreateMatWelding");
        }

        public IMaterial CreateMatWelding(string name)
        {
            IMprlFilter filter = new MprlFilter()
            {
                ContainerType = TableContainerType.Current,
                MaterialFilter = MaterialType.WeldMaterial,
                CountryCodeFilter = CountryCode.rAmerican,
            };
            MaterialFactoryAASHTO containerStorage = new MaterialFactoryAASHTO(null, mprl);
            // Welding materials are built by CreateWeldingMaterial rather than the AASHTO material
            // builder used for concrete, reinforcement and steel.
            IMaterial material = MprlToolsForMaterial2.CreateWeldingMaterial(name, mprl, containerStorage, filter);
            if (material != null)
            {
                AddMatWelding(material);
            }
            return material;
        }

        public IMaterial CreateMatWelding(string name, int Id)
        {
            IMprlFilter filter = new MprlFilter()
            {
                ContainerType = TableContainerType.Current,
                MaterialFilter = MaterialType.WeldMaterial,
                CountryCodeFilter = CountryCode.rAmerican,
            };
            MaterialFactoryAASHTO containerStorage = new MaterialFactoryAASHTO(null, mprl);
            IMaterial material = MprlToolsForMaterial2.CreateWeldingMaterial(name, mprl, containerStorage, filter);
            if (material != null)
            {
                // base. is needed to reach this factory's storage, because the local variable of
                // the same name holds the temporary factory.
                var container = base.containerStorage.GetContainer<IMaterial>();
                container.AddWithId(material, Id);
            }
            return material;
        }

        public void AddMatWelding(IMaterial mat)
        {
            AddPersistentObj<IMaterial>(mat, ref materialId);
            mat.Id = materialId;
        }

        public IMaterial CreateMatBoltGrade(int orderInCode)
        {
            // The bolt grade is tagged with the American code right after creation, before its Id
            // and order in code are set.
            IMaterial material = CreatePersistentObj<MaterialBoltGrade, IMaterial>(ref materialId);
            (material as MaterialBoltGrade).Code = CountryCode.rAmerican;
            material.Id = materialId;
            material.SetOrderInCode(orderInCode);
            return material;
        }

        public IMaterial CreateMatBoltGrade(string name)
        {
            IMprlFilter filter = new MprlFilter()
            {
                ContainerType = TableContainerType.Current,
                MaterialFilter = MaterialType.Bolt,
                CountryCodeFilter = CountryCode.rAmerican,
            };
            MaterialFactoryAASHTO containerStorage = new MaterialFactoryAASHTO(null, mprl);
            // Bolt grades are built by CreateBoltGrade with the bolt material filter, then
            // registered through the counter path.
            IMaterial material = MprlToolsForMaterial2.CreateBoltGrade(name, mprl, containerStorage, filter);
            if (material != null)
            {
                AddMatBoltGrade(material);
            }
            return material;
        }

        public void AddMatBoltGrade(IMaterial mat)
        {
            AddPersistentObj<IMaterial>(mat, ref materialId);
            mat.Id = materialId;
        }

        public IMaterial CreateMatHeadedStudGrade()
        {
            // Headed stud grades take no order in code and no name lookup; only the code and the
            // counter Id are set.
            IMaterial material = CreatePersistentObj<MaterialHeadedStudGrade, IMaterial>(ref materialId);
            (material as MaterialHeadedStudGrade).Code = CountryCode.rAmerican;
            material.Id = materialId;
            return material;
        }
    }
}
