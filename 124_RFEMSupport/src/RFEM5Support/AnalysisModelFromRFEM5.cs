/*
 * Converts a structural model into an analysis model for the RFEM5 connection, and supplies two
 * helper types for importing from RFEM5. ConversionTable holds the cross-section and material
 * conversion dictionaries. ImportSelectionItems decides for each id whether an item may be
 * imported. AnalysisModelFromRfem5 caches the point container in its constructor;
 * LoadAnalysisModel then sets the solver type, turns every structural point into a node and every
 * 1D element into one frame FEM element, and commits the analysis model.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using RFEM5;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using AnalysisModel;

namespace RFEM5Support
{
    /// <summary>
    /// Holds two integer conversion dictionaries, one for cross sections and one for materials;
    /// both are created in the constructor, so neither property starts out null.
    /// </summary>
    public class ConversionTable
    {

        private PrideZa.Plugin.ConversionDictionaryInt tableCrossSection;
        private PrideZa.Plugin.ConversionDictionaryInt tableMaterials;

        public PrideZa.Plugin.ConversionDictionaryInt TableCrossSection
        {
            get { return tableCrossSection; }
            set { tableCrossSection = value; }
        }

        public PrideZa.Plugin.ConversionDictionaryInt TableMaterials
        {
            get { return tableMaterials; }
            set { tableMaterials = value; }
        }



        public ConversionTable()
        {
            Init();
        }

        /// <summary>
        /// Replaces both dictionaries with new empty ones; code holding a reference to an old
        /// dictionary keeps its old entries, and the table no longer sees them.
        /// </summary>
        public void Init()
        {
            tableCrossSection = new PrideZa.Plugin.ConversionDictionaryInt();
            tableMaterials = new PrideZa.Plugin.ConversionDictionaryInt();
        }
    }


    /// <summary>
    /// Filters imports by id for each item kind; while All is true, every query accepts any id and
    /// the sets are ignored.
    /// </summary>
    public class ImportSelectionItems
    {
        private bool all;
        private HashSet<int> materialId;
        private HashSet<int> cssId;

        private HashSet<int> member1DId;
        private HashSet<int> member2DId;

        private HashSet<int> nodeId;
        private HashSet<int> lineId;

        private HashSet<int> openningId;

        public ImportSelectionItems()
        {
            Clear();
        }

        public bool All
        {
            get { return all; }
            set { all = value; }
        }

        /// <summary>
        /// The sets are exposed only through getters, so callers fill them by adding to the
        /// returned set; Clear swaps in new sets, so a reference taken before Clear no longer
        /// affects any query.
        /// </summary>
        public HashSet<int> MaterialId
        {
            get { return materialId; }
        }

        public HashSet<int> CssId
        {
            get { return cssId; }
        }

        public HashSet<int> Member1DId
        {
            get { return member1DId; }
        }

        public HashSet<int> Member2DId
        {
            get { return member2DId; }
        }

        public HashSet<int> NodeId
        {
            get { return nodeId; }
        }
        public HashSet<int> LineId
        {
            get { return lineId; }
        }

        public HashSet<int> OpenningId
        {
            get { return openningId; }
        }



        /// <summary>
        /// The result is marshalled as a one-byte boolean when the method is called through
        /// interop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportMaterialAvailable(int id)
        {
            if (all)
            {
                return true;
            }
            return materialId.Contains(id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportCssAvailable(int id)
        {
            if (all)
            {
                return true;
            }
            return cssId.Contains(id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportMember1DAvailable(int id)
        {
            if (all)
            {
                return true;
            }
            return member1DId.Contains(id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportMember2DAvailable(int id)
        {
            if (all)
            {
                return true;
            }
            return member2DId.Contains(id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportNodeAvailable(int id)
        {
            if (all)
            {
                return true;
            }
            return nodeId.Contains(id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportLineAvailable(int id)
        {
            if (all)
            {
                return true;
            }
            return lineId.Contains(id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportOpenningAvailable(int id)
        {
            if (all)
            {
                return true;
            }
            return openningId.Contains(id);
        }

        /// <summary>
        /// Resets the filter to accept everything, with all seven sets empty; the constructor calls
        /// it, so a new instance starts with All true.
        /// </summary>
        public void Clear()
        {
            all = true;

            materialId = new HashSet<int>();
            cssId = new HashSet<int>();

            member1DId = new HashSet<int>();
            member2DId = new HashSet<int>();

            nodeId = new HashSet<int>();
            lineId = new HashSet<int>();

            openningId = new HashSet<int>();
        }

        /// <summary>
        /// Same test as the public per-kind methods, with the set passed in: for example, with All
        /// false and table {3, 5}, id 5 gives true and id 4 gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ImportAvailable(HashSet<int> table, int id)
        {
            if (all)
            {
                return true;
            }
            return table.Contains(id);
        }
    }

    /// <summary>
    /// Fills an analysis model from a structural model; the caller must call LoadAnalysisModel once
    /// to do the conversion.
    /// </summary>
    class AnalysisModelFromRfem5 : IDisposable
    {
        unsafe private IModel* rfemStructure;
        private IStructuralModel structuralModel;
        private IContainer<IPoint3D> contNodes;
        private IAnalysisModel analysisModel;
        /// <summary>
        /// Creates one frame FEM element for each structural 1D element, in container order, with
        /// IDs counted from 0. Its end node ids come from GetAmIdNode, and its length comes from
        /// the element's line segment. Each structural element id is then mapped to a one-item list
        /// holding that FEM element.
        /// </summary>
        private void AddFemElements1D(IAnalysisModel analysisModel, IStructuralModel structuralModel)
        {
            IContainer<IElement1D> elemtnsCont = structuralModel.ContainerStorage.GetContainer<IElement1D>();
            int newId = 0;
            foreach (IElement1D element in elemtnsCont)
            {
                IFemElement1D femElem = new FemElement1D(FemElement1DType.Frame);
                femElem.ID = newId;
                int beginPointId = ((IModelItem)element.LineSegment.StartPoint).Id;
                int endPointId = ((IModelItem)element.LineSegment.EndPoint).Id;

                femElem.IdBeginNode = GetAmIdNode(beginPointId);
                femElem.IdEndNode = GetAmIdNode(endPointId);

                analysisModel.FemElements1D.Add(femElem);

                IList<IFemElement1D> femElemsList = new List<IFemElement1D>();
                femElemsList.Add(femElem);
                femElem.Length = GeomOperation.GetLength(element.LineSegment);


                // The FEM element has already been added to FemElements1D. An id that is already
                // mapped keeps its first entry, and newId advances only when a new entry is added.
                if (!analysisModel.MapStructuralElem1D.ContainsKey(element.Id))
                {
                    analysisModel.MapStructuralElem1D.Add(element.Id, femElemsList);
                    newId++;
                }
            }
        }
        /// <summary>
        /// Looks the point id up in the cached point container and returns the found item's Id; a
        /// point id not in the container gives 0.
        /// </summary>
        private int GetAmIdNode(int amPointId)
        {
            if (contNodes.GetElements().ContainsKey(amPointId))
            {
                return ((IModelItem)contNodes.GetElements()[amPointId]).Id;
            }
            return 0;
        }
        /// <summary>
        /// Wraps each structural point in a Node with an empty name and adds it to the analysis
        /// model in container order; the foreach cast throws if a container item is not a Point3D.
        /// </summary>
        private void AddNodes(IAnalysisModel analysisModel)
        {
            foreach (Point3D designNode in structuralModel.ContainerStorage.GetContainer<IPoint3D>())
            {
                Node node = new Node(designNode);
                node.Name = "";
                analysisModel.Nodes.Add(node);
            }
        }

        unsafe public AnalysisModelFromRfem5(IModel* rfemStructure, IStructuralModel structuralModel, IAnalysisModel analysisModel)
        {
            this.rfemStructure = rfemStructure;
            this.structuralModel = structuralModel;
            this.analysisModel = analysisModel;

            // The point container is fetched once here and reused by every GetAmIdNode call.
            contNodes = structuralModel.ContainerStorage.GetContainer<IPoint3D>();
        }
        /// <summary>
        /// Method to load IAnalysisModel from RFEM5.
        /// </summary>
        public void LoadAnalysisModel()
        {
           // The solver type is set on the structural model's descriptor before any node or
           // element is added.
           structuralModel.AnalysisModelManagerData.AnalysisModelDescriptorData.AnalysisSolverType = GALVENO.Results.SolverType.AutoDesign1D;

            AddNodes(analysisModel);

            //add members to analysis model
            AddFemElements1D(analysisModel, structuralModel);
            // Commit runs once, after both nodes and elements are in the analysis model.
            analysisModel.Commit();
        }

        #region IDisposable Support
        /// <summary>
        /// Releases nothing: the RFEM pointer and both models are left untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
        #region IDisposable Support
        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
    }
}
