/*
 * Caches one Member2dMeshIndex per 2D member id in a persistent map, building and committing an
 * index the first time a member is requested and returning the stored one afterwards.
 */
using GALVENO.StructModel.Structure;

namespace AnalysisModel.Mesh
{
    internal class MeshIndexes : Perst.Persistent
    {
        Perst.IPersistentMap<int, Member2dMeshIndex<IFemElement2D>> femElementMap;
        

        internal MeshIndexes(Perst.Storage storage) : base (storage)
        {
            femElementMap = storage.CreateMap<int, Member2dMeshIndex<IFemElement2D>>();
        }

        /// <summary>
        /// Because RecursiveLoading returns false, the map is not loaded together with this object,
        /// so the getter loads it before use.
        /// </summary>
        private Perst.IPersistentMap<int, Member2dMeshIndex<IFemElement2D>> Member2DFemElemMesh
        {
            get
            {
                if (femElementMap == null)
                    return null;

                if (Storage != null)
                    Storage.Load(femElementMap);

                return femElementMap;
            }
        }

        public override bool RecursiveLoading()
        {
            return false;
        }

        internal Member2dMeshIndex<IFemElement2D> GetIndexForMember(IAnalysisModel analysisModel, IMember2D member2D)
        {
            Member2dMeshIndex<IFemElement2D> result = null;

            if (!Member2DFemElemMesh.TryGetValue(member2D.Id, out result))
            {
                result = new Member2dMeshIndex<IFemElement2D>(Storage, analysisModel, member2D);
                Member2DFemElemMesh.Add(member2D.Id, result);
                result.Modify();
                // Commits the whole storage at once, so a newly built index is saved even if the
                // caller commits nothing later.
                Member2DFemElemMesh.Storage.Commit();

                return result;
            }
            else
            { 
                return result;
            }
        }
    }
}
