/*
 * Builds an analysis model from a structural model for the RFEM3 connection. The constructor
 * caches the point container. LoadAnalysisModel sets the solver type to AutoDesign1D, adds one
 * node for each structural point and one frame FEM element for each 1D element, and commits.
 * Element end nodes are resolved through the cached point container, and each structural element
 * id is mapped to a list holding its single FEM element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RFEM3;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using AnalysisModel;

namespace RFEMSupport
{
    /// <summary>
    /// Converts once, through LoadAnalysisModel; the stored RFEM3 structure pointer is kept
    /// alongside both models for the object's lifetime.
    /// </summary>
    class AnalysisModelFromRfem : IDisposable
    {
        unsafe private IrfStructure* rfemStructure;
        private IStructuralModel structuralModel;
        private IContainer<IPoint3D> contNodes;
        private IAnalysisModel analysisModel;
        /// <summary>
        /// Add members to Analysis Model
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="structuralModel"></param>
        private void AddFemElements1D(IAnalysisModel analysisModel, IStructuralModel structuralModel)
        {
            IContainer<IElement1D> elemtnsCont = structuralModel.ContainerStorage.GetContainer<IElement1D>();
            int newId = 0;
            foreach (IElement1D element in elemtnsCont)
            {
                IFemElement1D femElem = new FemElement1D(FemElement1DType.Frame);
                // IDs run 0, 1, 2… in element container order, and each element advances newId.
                femElem.ID = newId;
                int beginPointId = ((IModelItem)element.LineSegment.StartPoint).Id;
                int endPointId = ((IModelItem)element.LineSegment.EndPoint).Id;

                femElem.IdBeginNode = GetAmIdNode(beginPointId);
                femElem.IdEndNode = GetAmIdNode(endPointId);

                analysisModel.FemElements1D.Add(femElem);

                IList<IFemElement1D> femElemsList = new List<IFemElement1D>();
                femElemsList.Add(femElem);
                femElem.Length = GeomOperation.GetLength(element.LineSegment);

                // The map entry is added for every element, with no check for an id that is
                // already present.
                analysisModel.MapStructuralElem1D.Add(element.Id, femElemsList);
                newId++;
            }
        }
        /// <summary>
        /// Returns the Id of the container item found under the point id, or 0 when the id is
        /// absent.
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
        /// Adds the points of the structural model as nodes of the analysis model.
        /// </summary>
        /// <param name="analysisModel"></param>
        private void AddNodes(IAnalysisModel analysisModel)
        {
            // Nodes follow point container order; the cast throws if an item is not a Point3D.
            foreach (Point3D designNode in structuralModel.ContainerStorage.GetContainer<IPoint3D>())
            {
                Node node = new Node(designNode);
                node.Name = "";
                analysisModel.Nodes.Add(node);
            }
        }
        unsafe public AnalysisModelFromRfem(IrfStructure* rfemStructure, IStructuralModel structuralModel, IAnalysisModel analysisModel)
        {
            this.rfemStructure = rfemStructure;
            this.structuralModel = structuralModel;
            this.analysisModel = analysisModel;

            // Cached once so that every end node lookup reads the same container.
            contNodes = structuralModel.ContainerStorage.GetContainer<IPoint3D>();
        }
        /// <summary>
        /// Method to load IAnalysisModel from RFEM.
        /// </summary>
        public void LoadAnalysisModel()
        {
            structuralModel.AnalysisModelManagerData.AnalysisModelDescriptorData.AnalysisSolverType = GALVENO.Results.SolverType.AutoDesign1D;

            AddNodes(analysisModel);

            //add members to analysis model
            AddFemElements1D(analysisModel, structuralModel);
            // Committed once, after both nodes and elements have been added.
            analysisModel.Commit();
        }

        #region IDisposable Support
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
