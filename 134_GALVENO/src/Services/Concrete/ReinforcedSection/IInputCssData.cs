using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.Geometry2D;
using ItemBase  = GALVENO.DataModel.IModelItem;

namespace GALVENO.Services.Concrete.ReinforcedSection
{

    #region --> IDimLinesSetting
    /// <summary>
    /// Display settings for dimension lines. The flags are independent properties, so the contract
    /// alone does not keep them mutually exclusive. NotSet is read-only and reports a setting that
    /// has not been filled in.
    /// </summary>
    public interface IDimLinesSetting : ICloneable
    {
        #region --> Properties

        /// <summary>
        /// Indicate if setting is not set
        /// </summary>
        bool NotSet { get; }

        /// <summary>
        /// Indicate if dim. lines will not draw
        /// </summary>
        bool NotDraw { get; set; }

        /// <summary>
        /// Indicate if dim. lines will draw in standard type
        /// </summary>
        bool Standard { get; set; }

        /// <summary>
        /// Indicate if dim. lines will draw with stationing type
        /// </summary>
        bool Stationing { get; set; }

        /// <summary>
        /// Indicate if dim. lines will draw with closed
        /// </summary>
        bool DetailedPicture { get; set; }

        /// <summary>
        /// Indicate how to draw secondary lines
        /// </summary>
        DimLineBarsTypes DimLineStyle { get; set; }

        #endregion
    }
    #endregion

    #region --> IInputPointPolyBase
    /// <summary>
    /// Base contract for every way of defining a point of a section polygon. A point is tied to a
    /// css component by IdCssComponent, so ids must be kept in step through UpdateCssComponentId
    /// and UpdateCssOpeningId when components or openings are renumbered. Clone gives an
    /// independent copy for editing.
    /// </summary>
    public interface IInputPointPolyBase : ICloneable
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets the value of point
        /// </summary>
        Point PointPoly { get; set; }

        /// <summary>
        /// Gets or sets the value of index css component
        /// </summary>
        int IdCssComponent { get; set; }

        /// <summary>
        /// Indicate offset in general css component collection
        /// </summary>
        int IndexOffsetCssComponent { get; }

        #endregion

        #region --> methods

        /// <summary>
        /// Method updates point coordinates if css comp has changed
        /// </summary>
        /// <param name="polyLine"></param>
        /// <param name="polyLineSecond"></param>
        bool UpdatePoint(IPolyLine2D polyLine, IPolyLine2D polyLineSecond);

        /// <summary>
        /// Returns collection of points that make up poly shape
        /// </summary>
        /// <returns></returns>
        IList<Point> GetPolyPoints();

        /// <summary>
        /// Update cssComponent Id
        /// </summary>
        /// <param name="oldId"></param>
        /// <param name="newId"></param>
        void UpdateCssComponentId(int oldId, int newId);

        /// <summary>
        /// Update opening Css Component Id
        /// </summary>
        /// <param name="compId"></param>
        /// <param name="oldId"></param>
        /// <param name="newId"></param>
        void UpdateCssOpeningId(int compId, int oldId, int newId);

        /// <summary>
        /// Method to compare itself with another object that inherit from IInputPointPolyBase 
        /// </summary>
        /// <param name="with"></param>
        /// <returns></returns>
        bool Compare(IInputPointPolyBase with);

        /// <summary>
        /// Sets id number of selected vertex in some collection (VertexSelection, VertexDimStationing, etc.)
        /// If set property StatusVertex on such VertexInfo object ( VertexInfo refers to this object)
        /// </summary>
        void SetVertexId(int value);

        /// <summary>
        /// Gets id number of selected vertex in some collection (VertexSelection, VertexDimStationing, etc.)
        /// If set property StatusVertex on such VertexInfo object ( VertexInfo refers to this object)
        /// </summary>
        int GetVertexId();

        #endregion
    }
    #endregion

    #region --> IInputPointPolyIntersectCompAndOpeningEdges
    /// <summary>
    /// A point at the intersection of a component edge and an opening edge. Two component ids are
    /// in play. IdCssComponent is the component whose edge is used, and IdCssCompOpening is the
    /// component that owns the opening. CompEdgeInx and OpeningEdgeInx index different polylines,
    /// so they must not be swapped.
    /// </summary>
    public interface IInputPointPolyIntersectCompAndOpeningEdges : IInputPointPolyBase
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets index value of selected edge as opening edge
        /// </summary>
        int CompEdgeInx { get; set; }

        /// <summary>
        /// Gets or sets the value of index css component with opening (IdCssComponent is comp itself)
        /// </summary>
        int IdCssCompOpening { get; set; }

        /// <summary>
        /// Gets or sets the value of index of selected opening
        /// </summary>
        int IdOpening { get; set; }

        /// <summary>
        /// Gets or sets index value of selected edge as component edge
        /// </summary>
        int OpeningEdgeInx { get; set; }

        /// <summary>
        /// Gets or sets info about intersect
        /// </summary>
        IntersectionInfo IntersectInfo { get; set; }

        #endregion
    }
    #endregion

    #region --> IInputPointPolyIntersectEdges
    public interface IInputPointPolyIntersectEdges : IInputPointPolyBase
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets the value of index A edge css component in IInputVertexCss
        /// </summary>
        int FirstEdgeInx { get; set; }

        /// <summary>
        /// Gets or sets the value of index B edge css component in IInputVertexCss
        /// </summary>
        int SecondEdgeInx { get; set; }

        #endregion
    }
    #endregion

    #region --> IInputPointPolyIntersectEdgesTwoComp
    /// <summary>
    /// Edge intersection where each edge may belong to a different css component. FirstEdgeInx
    /// pairs with FirstEdgeCompId, and SecondEdgeInx pairs with SecondEdgeCompId. The offsets are
    /// read-only and give each component's position in the general component collection.
    /// </summary>
    public interface IInputPointPolyIntersectEdgesTwoComp : IInputPointPolyIntersectEdges
    {
        #region --> Properties

        /// <summary>
        /// Gets or Sets the value of id css component for the first edge
        /// </summary>
        int FirstEdgeCompId { get; set; }

        /// <summary>
        /// Gets or Sets the value of id css component for the second edge
        /// </summary>
        int SecondEdgeCompId { get; set; }

        /// <summary>
        /// Indicate offset in general css component collection for the first edge
        /// </summary>
        int IndexOffsetFirstEdgeCompId { get; }

        /// <summary>
        /// Indicate offset in general css component collection for the second edge
        /// </summary>
        int IndexOffsetSecondEdgeCompId { get; }

        #endregion
    }
    #endregion

    #region --> IInputPointPolyMultiAdd
    /// <summary>
    /// A point input that can expand into several points. PointPolyList holds the produced points,
    /// while InputPoints holds the point lists they are built from.
    /// </summary>
    public interface IInputPointPolyMultiAdd : IInputPointPolyBase
    {
        #region --> Properties

        /// <summary>
        /// Input points can produce more points to create poly like circle.
        /// </summary>
        IList<IInputPointPolyPointsList> InputPoints { get; }

        /// <summary>
        /// Gets or sets list with point collection
        /// </summary>
        IList<Point> PointPolyList { get; set; }


        #endregion
    }
    #endregion

    #region --> IInputPointPolyOnEdge
    /// <summary>
    /// A point on an edge, placed at Distance along edge EdgeInx. DistanceFromBegPoint selects
    /// which end of the edge the distance is measured from. Swapping that flag without changing
    /// Distance moves the point to the other side.
    /// </summary>
    public interface IInputPointPolyOnEdge : IInputPointPolyBase
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets index of edge
        /// </summary>
        int EdgeInx { get; set; }

        /// <summary>
        /// Gets or sets the setting if distance is calculated from begin point or from end
        /// </summary>
        bool DistanceFromBegPoint { get; set; }

        /// <summary>
        /// Gets or sets the distance fr0m begin or end (IpDistanceFromBegPoint property)
        /// </summary>
        double Distance { get; set; }


        #endregion
    }
    #endregion

    #region --> IInputPointPolyOnEdgeFromIntersect
    /// <summary>
    /// Adds a second edge index to the on-edge point. That edge's intersection with EdgeInx serves
    /// as the reference the distance is measured from.
    /// </summary>
    public interface IInputPointPolyOnEdgeFromIntersect : IInputPointPolyOnEdge
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets intersecting edge index
        /// </summary>
        int IntersectEdgeIndex { get; set; }


        #endregion
    }
    #endregion

    #region --> IInputPointPolyOpeningBase
    /// <summary>
    /// Shared base for points that refer to an opening. IdOpening identifies the opening inside the
    /// component given by IdCssComponent.
    /// </summary>
    public interface IInputPointPolyOpeningBase : IInputPointPolyBase
    {
		#region --> Properties

		/// <summary>
		/// Gets or sets the value of index of selected opening
		/// </summary>
		int IdOpening { get; set; }
	
		#endregion
	}
    #endregion

    #region --> IInputPointPolyOpeningVert
    /// <summary>
    /// A vertex of an opening. VertInx indexes that opening's vertices, not the component outline.
    /// </summary>
    public interface IInputPointPolyOpeningVert : IInputPointPolyOpeningBase
    {
		#region --> Properties

		/// <summary>
		/// Gets or sets the value index vertex array matching the css component id
		/// </summary>
		int VertInx { get; set; }
	
		#endregion
	}
    #endregion

    #region --> IInputPointPolyPointsList
    public interface IInputPointPolyPointsList : ICloneable
    {
        #region --> Properties

        /// <summary>
        /// The points that together make one generated shape. IInputPointPolyMultiAdd keeps one
        /// such list for each input that expands into several points, as with a circle.
        /// </summary>
        IList<IInputPointPolyBase> Points { get; }

        #endregion

        /// <summary>
        /// Compares this list with another list of the same contract. Equality is decided by the
        /// implementation, which may compare the items in Points through
        /// IInputPointPolyBase.Compare.
        /// </summary>
        bool Compare(IInputPointPolyPointsList with);
    }

    #endregion

    #region --> IInputPointPolyVert
    /// <summary>
    /// A vertex of the component outline. VertInx indexes that component's vertex array.
    /// </summary>
    public interface IInputPointPolyVert : IInputPointPolyBase
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets the value index vertex array matching the css component id
        /// </summary>
        int VertInx { get; set; }

        #endregion
    }
    #endregion

    #region --> IInputVertexAroundReinfBarID
    public interface IInputVertexAroundReinfBarID : IInputVertexBase
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets value of selected bar ID
        /// </summary>
        int ReinforcementBarID { get; set; }

        /// <summary>
        /// Gets or sets value of the diameter of the selected reinforcing bar
        /// </summary>
        double ReinforcementBarDiameter { get; set; }

        #endregion
    }
    #endregion

    #region --> IInputVertexCssPoly
    public interface IInputVertexCssPoly : IInputVertexBase
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets value of css component Id with selected point poly and openings 
        /// </summary>
        int IdCssComponent { get; set; }

        /// <summary>
        /// Indicate polyline shape for IdCssComponent with selected input points, like points that describe sketch css
        /// </summary>
        IPolyLine2D PolygonCss { get; set; }

        /// <summary>
        /// Indicate whether the css component has a multi or poly polyshape
        /// </summary>
        FormType CssFormType { get; set; }

        /// <summary>
        /// Indicate polyline collection for IdCssComponent with selected input points, like points that describe sketch opening
        /// </summary>
        IList<IPolyLine2D> OpeningPolygons { get; }

        #endregion
    }
    #endregion

    #region --> IInputVertexFullCssPoly
    public interface IInputVertexFullCssPoly : IInputVertexCssPoly
    {
        #region --> Properties

        /// <summary>
        /// Indicate if vertexes belong to Circle drawing
        /// </summary>
        bool IsCircle { get; set; }

        /// <summary>
        /// Has only input points in IdCssComponent, like sketch from UI
        /// </summary>
        IList<IInputPointPolyBase> InpVertexes { get; }


        #endregion
    }
    #endregion

    #region --> IInputVertexFullCssPolyAllComponents
    /// <summary>
    /// Extends the full component input with the polygons of all components. GetOpeningPolyLine
    /// returns null when the component or opening id does not exist, so callers must check for
    /// null.
    /// </summary>
    public interface IInputVertexFullCssPolyAllComponents : IInputVertexFullCssPoly
    {
        #region --> Properties

        /// <summary>
        /// Indicate polyline shape of all css components in section, can has calculation polygon shape too
        /// </summary>
        IList<IPolyLine2D> AllCssCompPolygons { get; }

        #endregion

        #region --> Methods

        /// <summary>
        /// Gets IPolyLine2D of any opening in Css or null if not exists
        /// </summary>
        /// <param name="componentId"></param>
        /// <param name="openingId"></param>
        /// <returns></returns>
        IPolyLine2D GetOpeningPolyLine(int componentId, int openingId);

        #endregion
    }
    #endregion

    #region --> IInputVertexIntersectEdges
    public interface IInputVertexIntersectEdges : IInputVertexCssPoly
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets the value of index A edge css component in IInputVertexCss
        /// </summary>
        int IndexEdgeA { get; set; }

        /// <summary>
        /// Gets or sets the value of index B edge css component in IInputVertexCss
        /// </summary>
        int IndexEdgeB { get; set; }


        #endregion
    }
    #endregion

    #region --> IInputVertexIntersectEdgesInclOpening
    /// <summary>
    /// Edge intersection where one edge may come from the opening IdOpening. PolygonOpening holds
    /// that opening's polyline.
    /// </summary>
    public interface IInputVertexIntersectEdgesInclOpening : IInputVertexIntersectEdges
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets Id of opening in css
        /// </summary>
        int IdOpening { get; set; }

        /// <summary>
        /// Gets or sets polyline of an opening of the IdCssComponent
        /// </summary>
        IPolyLine2D PolygonOpening { get; set; }

        #endregion
    }
    #endregion

    #region --> IInputVertexOnCssEdge
    /// <summary>
    /// Places a new point along the edge that starts at IndexParentVertex. DistanceFromBegin runs
    /// from the parent vertex toward IndexVertexForDirstance.
    /// </summary>
    public interface IInputVertexOnCssEdge : IInputVertexCssPoly
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets index of point which builds edge for it the new point can be created
        /// </summary>
        int IndexParentVertex { get; set; }

        /// <summary>
        /// Gets or sets index of point wich is used for calculation of distance from parent point
        /// </summary>
        int IndexVertexForDirstance { get; set; }

        /// <summary>
        /// Gets or sets distance from begin point of edge. Direction is from begin to end. From parent point to vertex for calculation.
        /// </summary>
        double DistanceFromBegin { get; set; }

        #endregion
    }
    #endregion

    #region --> IInputVertexPolyLine
    public interface IInputVertexPolyLine : IInputVertexBase
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets geometry of stirrup as a polyline 
        /// </summary>
        IPolyLine2D StirrupPolyline { get; set; }

        #endregion
    }
    #endregion

    #region --> IOneLoopedBar
    /// <summary>
    /// A looped bar is a stirrup with its own shape. ShapeCalc may differ from Shape, so
    /// calculations should read ShapeCalc and drawing should read Shape.
    /// </summary>
    public interface IOneLoopedBar : IOneStirrup
    {
        #region --> Properties

        /// <summary>
        /// Shape of looped bar. Closed or opened.
        /// </summary>
        IPolyLine2D Shape { get; set; }

        /// <summary>
        /// Shape of looped bar for calculation. Closed or opened. Polyline can be modified and not the same as Shape.
        /// </summary>
        IPolyLine2D ShapeCalc { get; set; }

        /// <summary>
        /// Gets or sets coefficient of cross section area. Can be modified by designer in stirrup dialog manager.
        /// </summary>
        double AreaCoeff { get; set; }

        #endregion

        #region --> Methods

        #endregion

    }
    #endregion

    #region --> IOneStirrup
    /// <summary>
    /// Stirrup data, including design check flags and mandrel diameters. CssEdges is read-only as a
    /// reference, and its edge lengths are what GetStirrupEdgeLength and SetStirrupEdgeLength work
    /// on.
    /// </summary>
    public interface IOneStirrup : IStirrupBase
    {
        #region --> Properties

        /// <summary>
        /// Gets or sets value of detailing flag 
        /// </summary>
        bool Detailing { get; set; }

        /// <summary>
        /// Gets or sets value of stirrup is closed or not
        /// </summary>
        bool IsClosed { get; set; }

        /// <summary>
        /// Gets or sets value of joint check flag
        /// </summary>
        bool JointCheck { get; set; }

        /// <summary>
        /// Gets or sets value of shear check flag
        /// </summary>
        bool ShearCheck { get; set; }

        /// <summary>
        /// Gets or sets value of torsion check flag
        /// </summary>
        bool TorsionCheck { get; set; }

        /// <summary>
        /// Gets or sets value of diameter of mandrel
        /// </summary>
        double DiameterOfMandrel { get; set; }

        /// <summary>
        /// Gets or sets value of inner diameter of mandrel
        /// </summary>
        double InnerDiameterOfMandrel { get; set; }

        /// <summary>
        /// Gets or sets collection of IStirrupEdgeData objects
        /// </summary>
        IList<IStirrupEdgeData> CssEdges { get; }

        /// <summary>
        /// The stirrup is a polyline (else it is made of arcs).
        /// </summary>
        bool IsPolyline { get; }

        /// <summary>
        /// The stirrup has a middle fork.
        /// </summary>
        bool IsMiddleFork { get; }

        #endregion

        #region --> Methods

        /// <summary>
        /// Takes a new mandrel diameter; SetBackDiameterOfMandrel is its counterpart. Their effect
        /// on DiameterOfMandrel and InnerDiameterOfMandrel is set by the implementation, not by
        /// this contract.
        /// </summary>
        void SetDiameterOfMandrel(double diameter);

        void SetBackDiameterOfMandrel();

        bool GeneralStirrup();

        /// <summary>
        /// Method for find out of stirrup is depended on longitudinal bar
        /// </summary>
        bool StirrupDependedOnLongBars();

        /// <summary>
        /// Method returns true if stirrup lies on an arc edge
        /// </summary>
        bool StirrupOnArcEdge();
        
        /// <summary>
        /// Create change selected stirrup event for propagate changes for other dialogs like - place of a stirrup
        /// </summary>
        void AddChangeActualSelectedStirrupEvent();

        /// <summary>
        /// Method for update main bar id for stirrup object
        /// </summary>
        /// <param name="origBarId"></param>
        /// <param name="newBarId"></param>
        /// <returns></returns>
        bool UpdateStirrupDependedOnLongBarsId(int origBarId, int newBarId);

        /// <summary>
        /// Method will update edges which are created with settings for mandrel and stirrup edge position - end, or on corners
        /// so method recalculate value StirrupEdgeLength according to value DiameterOfMandrel. This method will update StirrupPolyline too 
        /// according to RailsAndCrossbars
        /// </summary>
        /// <returns></returns>
        bool RoundStirrupByDiameterOfMandrel();


        /// <summary>
        /// Method returns value of StirrupEdgeLength. If values are different in collection, null value will return
        /// </summary>
        /// <returns></returns>
        double? GetStirrupEdgeLength();

        /// <summary>
        /// Counterpart of GetStirrupEdgeLength. After this call, GetStirrupEdgeLength can return a
        /// single common value only when every entry in CssEdges shares the same length. It returns
        /// null when they differ.
        /// </summary>
        void SetStirrupEdgeLength(double length);
        #endregion
    }
    #endregion


}
