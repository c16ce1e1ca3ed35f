/*
 * Turns a Diagram3DDataVM into drawable data for a polyline diagram strategy and for edge lines
 * along its base line. PrepareDrawEntity fetches the DiagramStrategy polyline strategy from
 * StrategyFactory and hands it this presenter. The presenter then supplies the base line, the
 * per-position LCS from Matrix44, the offset and scale, and the two node lists built by Diagrams.
 * PrepareAssociatedDrawEntities separately turns each base line segment into a black edge. The
 * diagram data come from the single myDiagram field, which the constructor sets and the
 * DataElement setter replaces; many interface members return fixed values that do not depend on
 * the diagram.
 */
using System;
using System.Collections;
using System.Linq;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using CI.Presenter.Segment;
using CI.Basic.DataObjectModel;
using GALVENO.Geometry3D;
using GALVENO.Results;
using System.Collections.Generic;
using GALVENO.GraphlorlaNex.Appearance;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;
using System.Windows;
using System.Windows.Media;
using Point = GALVENO.Geometry3D.Point;

namespace SyneLin.ConnectionPresenter
{
    public class DiagramOnLinePresenter : IPresenter, IPolylineDrawStrategyData
    {
        /// <summary>
        /// Stores the view model in myDiagram. Polyline, scales, offsets, Diagrams, Matrix44 and
        /// the edge list all read it, so it must not be null when drawing starts.
        /// </summary>
        public DiagramOnLinePresenter(Diagram3DDataVM diagram)
        {
            myDiagram = diagram;
        }

        #region IPresentableData Members

        /// <summary>
        /// An alpha of 40 out of 255 makes the green fill translucent. Diagrams uses this one
        /// colour for every region of both diagrams it builds.
        /// </summary>
        public Color Color
        {
            get { return Color.FromArgb(40, 0, 255, 0); }
        }

        public Enum TypeStrategy
        {
            get { return PolylineStrategyTypes.DiagramStrategy; }
        }

        public String FontFamilyName
        {
            get { return "Tahoma"; }
        }

        public float FontSize
        {
            get { return 8.25f; }
        }

        public string Label
        {
            get
            {
                return string.Empty;
            }
        }

        public Boolean FillLabelBackGround
        {
            get { return true; }
        }

        public System.Windows.Media.Color LabelColor
        {
            get { return System.Windows.Media.Color.FromArgb(255, 0, 0, 0); }
        }

        public System.Windows.Media.Color LabelBackgroundColor
        {
            get { return System.Windows.Media.Color.FromArgb(255, 0, 200, 0); }
        }

        public int UniqueID
        {
            get { return (this.GetHashCode()); }
        }

        public Boolean IsSelected => false;

        public IPolyLine3D Polyline
        {
            get { return myDiagram.BaseLineGeometry; }
        }

        #region IPolylineDrawStrategyData Members

        /// <summary>
        /// The index and begin arguments are ignored, so every position gets the same shift of (0,
        /// Offset, 0). Matrix44 reads only the Y part of this vector to move its origin.
        /// </summary>
        public Vector3D GetOffset(Int32 index, Boolean begin)
        {
            return new Vector3D(0, 0+myDiagram.Offset, 0); ;
        }

        /// <param name="index">do not use</param>
        ///  <param name="begin">do not use</param>
        public double GetRotation(Int32 index, Boolean begin)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// ScaleY and ScaleZ both return myDiagram.Scale, so Matrix44 stretches the LCS Y and Z
        /// axes by the same factor.
        /// </summary>
        public double ScaleY
        {
            get { return myDiagram.Scale; }
        }

        public double ScaleZ
        {
            get { return myDiagram.Scale; }
        }
        public double OffsetBegin
        {
            get { return 0; }

        }
        public double OffsetEnd
        {
            get { return 0; }
        }

        public double Height
        {
            get { return 6; }
        }

        public double ScaleXYZ
        {
            get { return 1d; }
        }

        public double Thickness
        {
            get { return 1; }
        }

        public bool Upwards
        {
            get { return true; }
        }

        public bool Is3DArrow
        {
            get { return true; }
            //There are 3D arrows for all ends (begin, end, inner)
        }

        public Double PositionBegin
        {
            get { return 0; }
        }

        public Double PositionEnd
        {
            get { return 1; }
        }

        public double ValueAtBegin
        {
            get { return 0; }
        }

        public double ValueAtEnd
        {
            get { return 0; }
        }

        public ICollection<DiagramData> Diagrams
        {
            get
            {
                // Both diagrams are set up identically, with regions added at 0 and 1e+99 in the
                // same translucent colour.
                DiagramData positiveDiagram = new DiagramData(-1e+99);
                positiveDiagram.AddDiagramRegion(Color, 0);
                positiveDiagram.AddDiagramRegion(Color, 1e+99);

                DiagramData negativeDiagram = new DiagramData(-1e+99);
                negativeDiagram.AddDiagramRegion(Color, 0);
                negativeDiagram.AddDiagramRegion(Color, 1e+99);

                // dir is fixed to Z, so both switches below always take the default branch and
                // every node points along (0, 0, 1).
                GraphDirection dir = GraphDirection.Z;
                List<DiagramNode> nodesAux = new List<DiagramNode>();

                // loop over the data elements
                Int32 elementsN = myDiagram.Values.Count();
                // With one node per element, each entry of myDiagram.Values yields exactly one
                // node in each diagram, so the positive and negative diagrams receive the same
                // node sequence.
                Int32 nodesPerElementN = 1;
                for (Int32 elementsI = 0; elementsI < elementsN; elementsI++)
                {
                    var elementValue = myDiagram.Values[elementsI];
                    DiagramNode minimumInElement = null;
                    DiagramNode maximumInElement = null;
                    DiagramNode positiveNode = null;

                    // loop overg the new nodes that will be created
                    for (Int32 nodesI = 0; nodesI < nodesPerElementN; nodesI++)
                    {
                        positiveNode = new DiagramNode();
                        // RelDx is the value position as a fraction of the base line length. For
                        // example, XPos 1.5 on a line of length 3 gives 0.5. MemberLength is
                        // recomputed from the geometry on every access.
                        positiveNode.RelDx = elementValue.XPos / MemberLength;
                        switch (dir)
                        {
                            case GraphDirection.X:
                                positiveNode.Direction = new Vector3D(1, 0, 0);
                                break;
                            case GraphDirection.Y:
                                positiveNode.Direction = new Vector3D(0, 1, 0);
                                break;
                            default:
                                positiveNode.Direction = new Vector3D(0, 0, 1);
                                break;
                        }
                        positiveNode.Value = elementValue.Value;
                        minimumInElement ??= positiveNode;
                        if (minimumInElement != null && minimumInElement.Value.IsGreater(positiveNode.Value, 1e-10))
                        {
                            minimumInElement = positiveNode;
                        }
                    }

                    // After the inner loop, positiveNode holds the last node created. With one
                    // node per element, that is the only node for this value.
                    if (positiveNode != null)
                    {
                        positiveDiagram.AddDiagramNode(positiveNode);
                    }

                    DiagramNode negativeNode = null;
                    for (Int32 nodesI = 0; nodesI < nodesPerElementN; nodesI++)
                    {
                        negativeNode = new DiagramNode();
                        negativeNode.RelDx = elementValue.XPos / MemberLength;
                        switch (dir)
                        {
                            case GraphDirection.X:
                                negativeNode.Direction = new Vector3D(1, 0, 0);
                                break;
                            case GraphDirection.Y:
                                negativeNode.Direction = new Vector3D(0, 1, 0);
                                break;
                            default:
                                negativeNode.Direction = new Vector3D(0, 0, 1);
                                break;
                        }
                        negativeNode.Value = elementValue.Value;
                        maximumInElement ??= negativeNode;
                        if (maximumInElement != null && maximumInElement.Value.IsLesser(negativeNode.Value, 1e-10))
                            maximumInElement = negativeNode;
                    }
                    if (negativeNode != null)
                    {
                        negativeDiagram.AddDiagramNode(negativeNode);
                    }

                }

                //search the extreme value
                if (myDiagram.PrintLabelForMinExtreme)
                {
                    // Searches for the lowest value among the positive diagram's nodes. Only a
                    // value below -1e-8 can start the search, and a later node replaces the
                    // candidate when IsGreater, with a 1e-10 tolerance, reports the candidate
                    // above it. For values 2, -3 and -5, the candidate starts at -3 and becomes
                    // -5. If no value lies below -1e-8, no label is set.
                    DiagramNode minimalValue = null;
                    foreach (var node in positiveDiagram.Nodes)
                    {
                        if (minimalValue == null && node.Value < -1e-8)
                        {
                            minimalValue = node;
                        }
                        else
                        {
                            if (minimalValue != null && minimalValue.Value.IsGreater(node.Value, 1e-10))
                            {
                                minimalValue = node;
                            }
                        }

                    }
                    if (minimalValue != null)
                    {
                        double value = minimalValue.Value;
                        // The label text comes from the diagram's UnitConverter, called with its
                        // UnitConverterParameter, and the result is cast to string. It is written
                        // onto the node object itself, which the returned diagram still holds.
                        minimalValue.Lable = (string)myDiagram.UnitConverter.Convert(value, typeof(double), myDiagram.UnitConverterParameter, null);
                    }
                }
                if (myDiagram.PrintLabelForMaxExtreme)
                {
                    // Mirrors the minimum search on the negative diagram. Only a value above 1e-8
                    // starts it, and a node replaces the candidate when IsLesser reports the
                    // candidate below it. For values 1, 4 and 3, the label goes on the node with
                    // 4.
                    DiagramNode maximalValue = null;
                    foreach (var node in negativeDiagram.Nodes)
                    {
                        if (maximalValue == null && node.Value > 1e-8)
                        {
                            maximalValue = node;
                        }
                        else
                        {
                            if (maximalValue != null && maximalValue.Value.IsLesser(node.Value, 1e-10))
                            {
                                maximalValue = node;
                            }
                        }
                    }
                    if (maximalValue != null)
                    {
                        double value = maximalValue.Value;
                        maximalValue.Lable = (string)myDiagram.UnitConverter.Convert(value, typeof(double), myDiagram.UnitConverterParameter, null);
                    }
                }
                // The negative diagram is listed first and the positive diagram second.
                List<DiagramData> data = new List<DiagramData>();
                data.Add(negativeDiagram);
                data.Add(positiveDiagram);
                return data;
            }
        }

        public IMatrix44 Matrix44(double dx)
        {
            // Returns null when the LCS that myDiagram gives for dx is not a Matrix44. Otherwise
            // that matrix object is modified in place and returned.
            Matrix44 m = myDiagram.GetLCS(dx) as Matrix44;
            if (m == null)
                return null;

            // scale Y,Z axis
            m.AxisY *= this.ScaleY;
            m.AxisZ *= this.ScaleZ;

            // The origin moves along the unit Z axis, so the earlier scaling does not change the
            // size of the shift. The shift equals myDiagram.Offset, the Y part of GetOffset; with
            // an Offset of 0.2, the origin moves 0.2 along Z.
            m.Origin = GeomOperation.Add(m.Origin, m.AxisZ.Normalize * this.GetOffset(0, true).DirectionY); // position compensation

            return m;
        }

        public Vector3D Normal
        {
            get
            {
                Vector3D xAxisVector_default = new Vector3D(1, 0, 0);
                Vector3D yAxisVector_default = new Vector3D(0, 1, 0);

                Vector3D defAxis = yAxisVector_default;
                Vector3D lineDirection = defAxis;

                // Only the first segment's direction is used. An empty polyline, or a direction
                // collinear with global Z within 1e-5, falls back to the global Y axis. Otherwise
                // the direction is combined with global Z by the Vector3D * operator and then
                // normalized.
                IPolyLine3D line = this.Polyline;
                if (line.Segments.Count() == 0)
                    return defAxis;

                foreach (var seg in line.Segments)
                {
                    lineDirection = new Vector3D(seg.EndPoint.X - seg.StartPoint.X, seg.EndPoint.Y - seg.StartPoint.Y, seg.EndPoint.Z - seg.StartPoint.Z);
                    break;
                }

                Vector3D zAxisVector_default = new Vector3D(0, 0, 1);
                if (GeomOperation.IsCollinear(lineDirection, zAxisVector_default, 1e-5))
                    return defAxis;

                return (lineDirection * zAxisVector_default).Normalize;
            }
        }

        public TypeDiagram TypeDiagram
        {
            get { return TypeDiagram.WithAxisAndLabel; }
        }

        #endregion IPolylineDrawStrategyData Members

        #region IWallDrawStrategyData Members

        public Single LineWeight
        {
            get { return 1; }
        }

        public LinePattern LinePattern
        {
            get { return LinePattern.Continuous; }
        }

        public float LineThickness
        {
            get { return 0.5F; }
        }

        public bool IsHighlightLine
        {
            get { return false; }
        }

        #endregion IWallDrawStrategyData Members

        #region ISectionDrawStrategyData Members

        public GALVENO.StructModel.Libraries.CrossSection.ICrossSection GetCrossSectionAtElement(int index, bool begin)
        {
            return null;
        }

        public bool IsTaperedElement(int index)
        {
            // DataElement returns myDiagram, so the result is true only if that object is also an
            // IMember1D whose element at the given index is an ITaperedElement. A non-member, an
            // index outside 0 to Count-1, or a null element gives false.
            var member = DataElement as GALVENO.StructModel.Structure.IMember1D;
            if (member == null) return false;
            if (index > member.Elements1D.Count - 1 || index < 0) return false;
            var element = member.Elements1D[index];
            if (element == null) return false;
            if (element is GALVENO.StructModel.Structure.ITaperedElement)
            {
                return true;
            }
            return false;
        }

        public System.Windows.Media.Color GetCrossSectionComponentColor(GALVENO.StructModel.Libraries.CrossSection.ICrossSection crossSection, GALVENO.StructModel.Libraries.CrossSection.ICssComponent crossSectionComponent)
        {
            return Color.FromArgb(255, 0, 0, 0);
        }

        #endregion ISectionDrawStrategyData Members

        #region IRectangleDrawStrategyData Members

        public double RectangleHeight
        {
            get { return 0; }
        }

        public double RectangleWidth
        {
            get { return 0; }
        }

        #endregion IRectangleDrawStrategyData Members

        #region ICircleDrawStrategyData Members

        public double Radius
        {
            get { return 1; }
        }

        #endregion ICircleDrawStrategyData Members

        #region IWebOpeningDrawStrategyData Members

        public int WebOpeningCount
        {
            get { throw new System.NotImplementedException(); }
        }

        #endregion IWebOpeningDrawStrategyData Members

        #region IInternalNodesDrawStrategyData Members

        public bool DrawNodeLabels
        {
            get { return false; }
        }

        /// <summary>
        /// Count of in node
        /// </summary>
        public int NodesCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Get Node Label
        /// </summary>
        /// <param name="nodeIndex">number of node</param>
        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }

        /// <summary>
        /// Get nodes
        /// </summary>
        /// <param name="nodeIndex">Number of node</param>
        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }

        #endregion IInternalNodesDrawStrategyData Members
        #endregion IPresentableData Members
        #region private

        /// <summary>
        /// member
        /// </summary>
        private Diagram3DDataVM myDiagram;

        /// <summary>
        /// length of line
        /// </summary>
        private double MemberLength
        {
            // This is the length of the whole base line polyline. Diagrams divides each value
            // position by it to get RelDx.
            get { return GeomOperation.GetLength(myDiagram.BaseLineGeometry); }
        }

        #endregion private

        public GALVENO.DataModel.IModelItem DataElement
        {
            get
            {
                return myDiagram;
            }

            set
            {
                // The as-cast stores null for any object that is not a Diagram3DDataVM. Members
                // that dereference myDiagram then throw a NullReferenceException.
                myDiagram = value as Diagram3DDataVM;
            }
        }

        Color setupColorCheckOK = System.Windows.Media.Color.FromArgb(255, 0, 0, 255);     // blue
        Color setupColorCheckNotOK = System.Windows.Media.Color.FromArgb(255, 255, 0, 0);  // red

        /// <summary>
        /// Converts the outline of each component that has geometry into 3D and skips components
        /// without geometry or outline. It returns null rather than an empty list when the section
        /// or its component items are missing, or when no outline is found.
        /// </summary>
        public static IList<IPolyLine3D> GetCrossSection(GALVENO.StructModel.Libraries.CrossSection.ICrossSection crossSection)
        {
            if (crossSection == null || crossSection.Components == null || crossSection.Components.Items == null)
                return null;

            var outlines = new List<IPolyLine3D>();
            foreach (var component in crossSection.Components.Items)
            {
                if (component.Geometry == null || component.Geometry.Outline == null)
                    continue;
                outlines.Add(GeomOperation.ConvertTo3D(component.Geometry.Outline));
            }
            if (outlines.Count > 0)
                return outlines;
            return null;
        }

        #region IPresenter Members

        public IDrawEntity PrepareDrawEntity()
        {
            // Passes this presenter as the data object to the polyline strategy chosen by
            // TypeStrategy (DiagramStrategy). Returns null when the factory provides no such
            // strategy.
            var drawingStrategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);
            if (drawingStrategy != null)
            {
                return drawingStrategy.BuildDrawElement(this);
            }
            return null;
        }
        #endregion

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            IList<IDrawEntity> drawEntityList = new List<IDrawEntity>();

            IDrawStrategy edgeStrategy = StrategyFactory.GetSegmentStrategy(SegmentStrategy.EdgeStrategy);

            // foreach for each edge
            var line = ((this.DataElement as Diagram3DDataVM).BaseLineGeometry);
            // Reads the base line through DataElement, so it needs a Diagram3DDataVM to be set.
            // Each segment becomes a black Edge, 0.8 thick, tied to the diagram.
            foreach (ISegment3D segment in line.Segments)
            {
                Edge edgeData = new Edge(segment, this.DataElement);
                edgeData.Color = System.Windows.Media.Colors.Black;
                edgeData.LineThickness = 0.8f;
                edgeData.TypeStrategy = this.TypeStrategy;

                IDrawEntity drawEntity = edgeStrategy.BuildDrawElement(edgeData);
                // Edges for which the strategy returns null are left out, so the list can be
                // shorter than the segment count, or even empty.
                if (drawEntity != null)
                {
                    {
                        drawEntity.DataElement = edgeData;
                        drawEntityList.Add(drawEntity);
                    }
                }
            }

            return drawEntityList;
        }

        #region IWebOpeningDrawStrategyData Members

        public void ReadWebOpeningsOnBeam()
        {
            throw new NotImplementedException();
        }

        public GALVENO.StructModel.Structure.WebOpeningShape GetWebOpeningShape(int index)
        {
            throw new NotImplementedException();
        }

        public IPointOnLine GetWebOpeningXPosition(int index)
        {
            throw new NotImplementedException();
        }

        public double GetWebOpeningExcentricityZ(int index)
        {
            throw new NotImplementedException();
        }

        public double GetWebOpeningWidth(int index)
        {
            throw new NotImplementedException();
        }

        public double GetWebOpeningHeight(int index)
        {
            throw new NotImplementedException();
        }

        public double GetWebOpeningRadius(int index)
        {
            throw new NotImplementedException();
        }
        #endregion IWebOpeningDrawStrategyData Members

        #region Internal class

        /// <summary>
        /// Returns the Value of the first stored draw setup. It returns null when the storage or
        /// its container is missing, or when the container holds no elements.
        /// </summary>
        internal static GALVENO.StructModel.Structure.IDrawSetup GetDrawSetup(IContainerStorage containerStorage)
        {
            if (containerStorage == null)
                return null;

            IContainer<GALVENO.StructModel.Structure.IDrawSetup> drawSetupContainer = containerStorage.GetContainer<GALVENO.StructModel.Structure.IDrawSetup>();
            if (drawSetupContainer == null)
                return null;

            if (drawSetupContainer.GetElements().Count <= 0)
                return null;

            return drawSetupContainer.GetElements().ElementAt(0).Value;
        }
        #endregion Internal class

        /// <summary>
        /// Return scale according to setup
        /// </summary>
        /// <param name="containerStorage">not used</param>
        /// <returns>Scale of the diagram</returns>
        private double GetSCaleValue(IContainerStorage containerStorage)
        {
            double scale = 1;
            return scale;
        }
    }
}
