using System.Collections.Generic;
using AnalysisModel;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;

namespace RSTAB8Support
{
    /// <summary>
    /// Builds the analysis model of the imported structural model: a node for each point and one
    /// frame element for each 1D element, mapped to the element's id.
    /// </summary>
    internal class AnalysisModelFromRstab8
    {
        unsafe private RSTAB8.IModel* rstabStructure;
        private IStructuralModel structuralModel;
        private IAnalysisModel analysisModel;
        private IContainer<IPoint3D> contNodes;

        unsafe public AnalysisModelFromRstab8(RSTAB8.IModel* rstabStructure, IStructuralModel structuralModel, IAnalysisModel analysisModel)
        {
            this.rstabStructure = rstabStructure;
            this.structuralModel = structuralModel;
            this.analysisModel = analysisModel;
            this.contNodes = structuralModel.ContainerStorage.GetContainer<IPoint3D>();
        }

        public void LoadAnalysisModel()
        {
            structuralModel.AnalysisModelManagerData.AnalysisModelDescriptorData.AnalysisSolverType = GALVENO.Results.SolverType.AutoDesign1D;

            foreach (IPoint3D designNode in contNodes)
            {
                Node node = new Node(new Point3D(designNode));
                ((IModelItem)node).Id = ((IModelItem)designNode).Id;
                node.Name = "";
                analysisModel.Nodes.Add(node);
            }

            int newId = 0;
            foreach (IElement1D element in structuralModel.ContainerStorage.GetContainer<IElement1D>())
            {
                IFemElement1D femElem = new FemElement1D(FemElement1DType.Beam);
                femElem.ID = newId;
                femElem.IdBeginNode = GetAmIdNode(((IModelItem)element.LineSegment.StartPoint).Id);
                femElem.IdEndNode = GetAmIdNode(((IModelItem)element.LineSegment.EndPoint).Id);
                femElem.Length = GeomOperation.GetLength(element.LineSegment);
                analysisModel.FemElements1D.Add(femElem);
                if (!analysisModel.MapStructuralElem1D.ContainsKey(element.Id))
                {
                    analysisModel.MapStructuralElem1D.Add(element.Id, new List<IFemElement1D> { femElem });
                    newId++;
                }
            }

            analysisModel.Commit();
        }

        private int GetAmIdNode(int pointId)
        {
            IPoint3D point;
            return contNodes.GetElements().TryGetValue(pointId, out point) ? ((IModelItem)point).Id : 0;
        }
    }
}
