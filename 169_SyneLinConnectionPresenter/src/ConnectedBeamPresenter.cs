/*
 * Turns one connected beam into polyline drawing data by acting as both the presenter and the data
 * object that a polyline draw strategy reads back. PrepareDrawEntity asks the strategy factory for
 * the Line strategy. For each polyline from ReferenceLineGeometry it stores that line in Polyline
 * and passes this object to BuildDrawElement, so Polyline must be set before each build call. The
 * strategy's reads of colour, pattern, thickness, node count, node positions, labels and LCS axes
 * are answered mostly from the shared IConnectionPresenterSetup flags, chiefly DrawBeamModel, and
 * from the beam's reference line and local coordinate system.
 */
using GALVENO.DataModel;
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using CI.Presenter;
using GALVENO.PresentationStrategy;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.WsBase;
using SyneLin.WsBase.SharedSettings;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using DrawEntity = GALVENO.PresentationStrategy.DrawEntity;
using Point3D = GALVENO.Geometry3D.Point3D;
using Vector3D = GALVENO.Geometry3D.Vector3D;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Class for beam presenter.
	/// </summary>
	public class ConnectedBeamPresenter : IPresenter, IPolylineDrawStrategyData
	{
		#region Fields

		/// <summary>
		/// Display flags and palette shared with the caller. This must be non-null before drawing,
		/// because most properties dereference it directly and only ReferenceLineGeometry tests it
		/// for null.
		/// </summary>
		private IConnectionPresenterSetup connectionPresentSetup;
		readonly private PrideZa.Diagnostics.IIdeaLogger ideaLogger;

		/// <summary>
		/// Opaque black (alpha 255, RGB all 0), used as the colour of the sphere mesh built in
		/// PrepareAssociatedDrawEntities.
		/// </summary>
		private Color statlorlaNexColor = Color.FromArgb(255, 0, 0, 0);

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public ConnectedBeamPresenter(IConnectionPresenterSetup connectionPresentSetup, IConnectedBeam beam)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			this.Beam = beam;
			// The logger is written to only from the catch block in GetNode.
			this.ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("synelin.connectionpresenter.connectedbeampresenter", LoggerCreationOptions.None);
		}

		#endregion Constructors

		#region Properties

		public IModelItem DataElement
		{
			get
			{
				// Exposes Beam through the IModelItem interface; a beam that does not implement it
				// yields null.
				return this.Beam as IModelItem;
			}
			set
			{
				// The setter uses an as-cast, so assigning an item that is not an IConnectedBeam
				// sets Beam to null instead of throwing.
				this.Beam = value as IConnectedBeam;
			}
		}

		private IConnectedBeam Beam { get; set; }

		/// <summary>
		/// Builds the polylines to draw on every access. It returns null when the reference line or
		/// setup is missing, the model line from PresenterOperations in beam-model mode, and
		/// otherwise the reference line lengthened by a stub at one end.
		/// </summary>
		private IList<IPolyLine3D> ReferenceLineGeometry
		{
			get
			{
				if (this.Beam.ReferenceLine == null || this.connectionPresentSetup == null)
				{
					return null;
				}

				if (this.connectionPresentSetup.DrawBeamModel)
				{
					return PresenterOperations.BeamModelReferenceLine(this.Beam);
				}
				else
				{
					// TypeStrategy always returns Line, so this branch runs whenever beam-model
					// mode is off. It falls back to the plain reference line only when the chosen
					// end segment is missing.
					if ((PolylineStrategyTypes)this.TypeStrategy == PolylineStrategyTypes.Line)
					{
						// The default stub length is 0.2, replaced by the length of the stub
						// beam's first reference polyline when a stub exists.
						double stubLength = 0.2;

						Matrix44 lcsBeam = this.Beam.LCS as Matrix44;
						IPoint3D offsetEnd = null; 
						IList<IPoint3D> lcsPolyLinePoints = this.Beam.ReferenceLine.GetPolylinePoints();
						if (this.Beam.Stub != null)
						{
							stubLength = (this.Beam.Stub as IConnectedBeam).ReferenceLine[0].GetLength();
						}

						// A position below 0.5 extends the line past its last point; any other
						// value pulls the first point back.
						if (this.Beam.PositionOnRefLine < 0.5)
						{
							// cross the end of the beam
							IPoint3D pMinus = new Point3D(
								stubLength,
								0,
								0);
							pMinus = lcsBeam.TransformToGCS(pMinus);
							// Transforming (stubLength, 0, 0) to global coordinates and
							// subtracting the LCS origin leaves only the local x direction scaled
							// by the stub length, wherever the origin lies. For example, with
							// local x along global X and a stub length of 0.2, a last point of (3,
							// 0, 0) gives offsetEnd (3.2, 0, 0).
							Vector3D vectoridentical = pMinus.Subtract(lcsBeam.Origin);
							offsetEnd = lcsPolyLinePoints.Last().Add(vectoridentical);
						}
						else
						{
							// cross the start of the beam
							IPoint3D pMinus = new Point3D(
								-stubLength,
								0,
								0);
							pMinus = lcsBeam.TransformToGCS(pMinus);
							// This is the mirror case: the negated length moves the first point
							// backwards, so a start at (0, 0, 0) becomes (-0.2, 0, 0) under the
							// same axes.
							Vector3D vectoridentical = pMinus.Subtract(lcsBeam.Origin);
							offsetEnd = lcsPolyLinePoints[0].Add(vectoridentical);
						}

						Point3D lineEndPoint = new Point3D(offsetEnd);
						PolyLine3D line3DgeoStub = new PolyLine3D(this.Beam.ReferenceLine);
						if (this.Beam.PositionOnRefLine < 0.5)
						{
							// Only the outer end of the last (or first) segment is moved, so the
							// stub stretches that segment instead of adding a new one.
							ISegment3D seg = line3DgeoStub.Segments.LastOrDefault();
							if (seg != null)
							{
								seg.EndPoint = lineEndPoint;
								List<IPolyLine3D> retList = new List<IPolyLine3D>
								{
									line3DgeoStub
								};
								return retList;
							}
						}
						else
						{
							ISegment3D seg = line3DgeoStub.Segments.FirstOrDefault();
							if (seg != null)
							{
								seg.StartPoint = lineEndPoint;
								List<IPolyLine3D> retList = new List<IPolyLine3D>
								{
									line3DgeoStub
								};
								return retList;
							}
						}
					}

					// Reached when the chosen end segment does not exist; the unmodified reference
					// line is drawn as a single polyline.
					return new List<IPolyLine3D>
					{
						this.Beam.ReferenceLine
					};
				}
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Prepare draw entity (mesh or polyline)
		/// </summary>
		public IDrawEntity PrepareDrawEntity()
		{
			// Resets IsSelected to false before the strategy reads it.
			this.InitializePropertiesAccToSetup();

			IDrawStrategy drawStrategy = StrategyFactory.GetPolyLineStrategy(this.TypeStrategy);
			// When the factory has no strategy for the type, no entity is built and null is
			// returned.
			if (drawStrategy != null)
			{
				IDrawEntity drawEntity = null;
				foreach (var line in this.ReferenceLineGeometry)
				{
					// The strategy reads the current line through this object, so Polyline has to
					// be set immediately before each BuildDrawElement call.
					Polyline = line;
					var drawEntityLine = drawStrategy.BuildDrawElement(this);
					if (drawEntity == null)
					{
						// The first built entity becomes the container, and the children of later
						// entities are appended to it. The result is one entity per beam however
						// many lines there are.
						drawEntity = drawEntityLine;
					}
					else
					{
						drawEntity.AddEntities(drawEntityLine.Entities);
					}
				}

				return drawEntity;
			}

			return null;
		}

		/// <summary>
		/// Prepare associated DrawEntities
		/// Model in SMember - end
		/// </summary>
		/// <returns></returns>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			IList<IDrawEntity> drawEntities = new List<IDrawEntity>();
			// The sphere is added only in beam-model mode; in all other cases an empty list is
			// returned, never null.
			if (this.connectionPresentSetup.DrawBeamModel)
			{
				IDrawEntity drawEntity = new DrawEntity();

				// The mesh comes from GraphlorlaNexFactory.CreateSphere(0.02, 18, 18), has its
				// edges hidden and uses the black field colour.
				IMesh reachingPoint = GraphlorlaNexFactory.CreateSphere(0.02, 18, 18);
				reachingPoint.EdgeStyle = MeshEdgeType.None;
				reachingPoint.Color = this.statlorlaNexColor;
				drawEntity.Entities.Add(reachingPoint);
				// Links the mesh back to the entity that owns it.
				reachingPoint.EntityData = drawEntity;
				drawEntities.Add(drawEntity);
			}

			return drawEntities;
		}

		#region IPolylineDrawStrategyData interface

		public IPolyLine3D Polyline { get; set; }

		public Vector3D GetOffset(int index, bool begin)
		{
			// No segment end is offset or rotated: a default vector and a zero angle are returned
			// for any index.
			return default(Vector3D);
		}

		public double GetRotation(int index, bool begin)
		{
			return 0;
		}

		public double ScaleY
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Get scale of line - in z orientation.
		/// </summary>
		public double ScaleZ
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Get offset begin of line.
		/// </summary>
		public double OffsetBegin
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Get offset end of line.
		/// </summary>
		public double OffsetEnd
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Get color of drawing entity.
		/// </summary>
		public Color Color
		{
			get
			{
				// Black in beam-model mode; otherwise the palette's Members colour, which is the
				// same value NodesCount checks for transparency.
				return connectionPresentSetup.DrawBeamModel ? Colors.Black : connectionPresentSetup.PaletteSetting.Members;
			}
		}

		/// <summary>
		/// Get enum value, that set type of drawing strategy.
		/// </summary>
		public Enum TypeStrategy
		{
			get
			{
				return PolylineStrategyTypes.Line;
			}
		}

		/// <summary>
		/// Get name of font.
		/// For draw strategy with label (label in nodes).
		/// </summary>
		public string FontFamilyName
		{
			get
			{
				return "Tahoma";
			}
		}

		/// <summary>
		/// Get size of font.
		/// For draw strategy with label (label in nodes).
		/// </summary>
		public float FontSize
		{
			get
			{
				return 10;
			}
		}

		public string Label => null;

		public bool FillLabelBackGround => true;

		public Color LabelColor
		{
			get
			{
				return PresentersHelper.LabelColor;
			}
		}

		public Color LabelBackgroundColor
		{
			get
			{
				return PresentersHelper.LabelBackgroundColor;
			}
		}

		public int UniqueID
		{
			get
			{
				// Derived from this object's hash code, so it identifies the presenter instance,
				// not the beam.
				return GetHashCode();
			}
		}

		/// <summary>
		/// Get boolean value that show if drawn entity is selected.
		/// </summary>
		public bool IsSelected { get; private set; }
		public LinePattern LinePattern
		{
			get
			{
				// Solid in beam-model mode, dashed otherwise.
				if (connectionPresentSetup.DrawBeamModel)
				{
					return LinePattern.Solid;
				}
				else
				{
					return LinePattern.Dash;
				}
			}
		}

		public float LineWeight
		{
			get
			{
				if (connectionPresentSetup.DrawBeamModel)
				{
					return 1;
				}
				else
				{
					// Both outcomes of DrawLoad give 0, so the weight is 0 in every case outside
					// beam-model mode.
					return connectionPresentSetup.DrawLoad ? 0 : 0;
				}
			}
		}

		public float LineThickness
		{
			get
			{
				// The first matching flag wins. For example, with DrawBeamModel and DrawBeamLCS
				// off, DrawLoad and DrawMemberAxis on and a crane beam, the result is 0.
				if (this.connectionPresentSetup.DrawBeamModel)
				{
					return 2;
				}
				else if (this.connectionPresentSetup.DrawBeamLCS)
				{
					return 0.5f;
				}
				else if (this.connectionPresentSetup.DrawLoad && this.connectionPresentSetup.DrawMemberAxis)
				{
					// Tests the same 0x40000000 bit of OperationId that NodesCount stores as
					// tempBeam.
					if ((this.Beam.OperationId & 0x40000000) > 0)
					{
						return 0f;
					}
					else if (this.Beam.BeamType == BeamType.Crane)
					{
						return 0f;
					}
					else
					{
						return 0.5f;
					}
				}
				return 0;
			}
		}

		public bool IsHighlightLine => false;

		/// <summary>
		/// Gets if the node labels are to be drawn.
		/// Otherwise only nodes are drawn.
		/// </summary>
		public bool DrawNodeLabels
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets the count of nodes this strategy will draw.
		/// </summary>
		public int NodesCount
		{
			get
			{
				bool tempBeam = false;
				bool bottomFlangeBeam = false;
				var part = this.Beam as IConnectionPart;
				// The bit and beam-type tests run only when the beam is an IConnectionPart.
				// Otherwise both flags stay false and only the alpha of the Members colour
				// decides.
				if (part != null)
				{
					if ((part.OperationId & 0x40000000) > 0)
					{
						tempBeam = true;
					}

					if (this.Beam.BeamType == BeamType.BottomFlange)
					{
						bottomFlangeBeam = true;
					}
				}

				// Example: transparency is not OnlyEdges and the bit is clear. A Members alpha of
				// 128 gives 1 node; an alpha of 255 gives 2, so GetNode is asked for indices 0 and
				// 1.
				if (connectionPresentSetup.PaletteSetting.TransparencySetting == Transparency.OnlyEdges)
				{
					return 1;
				}
				else
				{
					if (tempBeam)
					{
						if (connectionPresentSetup.PaletteSetting.Plates.A < 255 || bottomFlangeBeam)
						{
							return 1;
						}
					}
					else if (connectionPresentSetup.PaletteSetting.Members.A < 255)
					{
						return 1;
					}
				}

				return 2;
			}
		}

		/// <summary>
		/// Gets the label string for the node at the given index.
		/// Null for no label.
		/// </summary>
		public string GetNodeLabel(int nodeIndex)
		{
			// Cranes get no label in the smember sub-application. nodeIndex is ignored, so every
			// node receives the same label.
			if (ApplicationBase.SubApp == "smember" &&
				this.Beam.BeamType == BeamType.Crane)
			{
				return null;
			}

			if (this.connectionPresentSetup.DrawMemberLabel)
			{
				return (this.Beam as IConnectionPart)?.Name;
			}

			return null;
		}

		/// <summary>
		/// Gets the node at the given index.
		/// </summary>
		public IPoint3D GetNode(int nodeIndex)
		{
			IPoint3D labelPosition = null;
			IPoint3D lcsPos = null;
			try
			{
				// explicit label rectangle should be proportional to the size of the model
				Rect lbl = this.Beam.CrossSection?.Bounds ?? new Rect(-0.1, -0.1, 0.2, 0.2);
				// Rect.Inflate(Size) grows each side by the given amounts. The default rectangle
				// from -0.1 to 0.1 becomes -0.12 to 0.12 for hollow or tube sections, and -0.22 to
				// 0.22 when the name is also longer than 7 characters.
				if (this.Beam.IsHollowSection() || this.Beam.IsTube())
				{
					lbl.Inflate(new System.Windows.Size { Height = 0.02, Width = 0.02 });
				}

				if ((this.Beam as IConnectionPart)?.Name?.Length > 7)
				{
					lbl.Inflate(new System.Windows.Size { Height = 0.1, Width = 0.1 });
				}

				// Takes the point at 0.4 on the first reference polyline and moves it into
				// beam-local coordinates. Only Y is replaced by the rectangle's left or right edge
				// before transforming back, so the two nodes lie across the section width at the
				// same position along the beam.
				labelPosition = this.ReferenceLineGeometry.First().GetPointOnPolyLine(0.4);
				lcsPos = this.Beam.LCS.TransformToLCS(labelPosition);
				if (nodeIndex == 0)
				{
					lcsPos.Y = lbl.Left;
					return this.Beam.LCS.TransformToGCS(lcsPos);
				}
				else if (nodeIndex == 1)
				{
					lcsPos.Y = lbl.Right;
					return this.Beam.LCS.TransformToGCS(lcsPos);
				}
				else
				{
					// Indices other than 0 and 1 give no node.
					return null;
				}
			}
			catch (Exception e)
			{
				// Logs the beam, setup and intermediate points as context, then rethrows the
				// original exception.
				ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: nodeIndex = {nodeIndex}");
				ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: Beam = {Beam}");
				if (Beam != null)
				{
					ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: Beam.Name = {(this.Beam as IConnectionPart)?.Name}");
					ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: Beam.CrossSection = {Beam.CrossSection}");
					ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: Beam.LCS = {this.Beam.LCS}");
					ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: Beam.ReferenceLine = {Beam.ReferenceLine}");
					ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: connectionPresentSetup = {connectionPresentSetup}");

					if (Beam.CrossSection != null)
					{
						ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: Beam.CrossSection.Bounds = {Beam.CrossSection.Bounds}");
					}

					// Evaluating ReferenceLineGeometry here repeats the whole stub computation.
					if (ReferenceLineGeometry is not null)
					{
						ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: Polyline = {ReferenceLineGeometry}");
						ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: Polyline.FirstOrDefault() = {ReferenceLineGeometry.FirstOrDefault()}");
						ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: labelPosition = {labelPosition}");
						ideaLogger.LogDebug($"ConnectedBeamPresenter.GetNode: lcsPos = {lcsPos}");
					}
				}
				ideaLogger.LogDebug("Error in ConnectedBeamPresenter.", e);
				throw;
			}
		}

		/// <summary>
		/// Gets the local coordinate system for the beam
		/// </summary>
		public IList<IMatrix44> LCS
		{
			get
			{
				List<IMatrix44> matrixList = new List<IMatrix44>();

				// Returns an empty list when the beam has no LCS or its reference line has no
				// points; otherwise it returns exactly one matrix.
				if (this.Beam.LCS != null)
				{
					double offsetBeyondEnd = 0.3;

					// The origin is moved on a new Matrix44 built from the beam's LCS.
					Matrix44 modLCS = new Matrix44(this.Beam.LCS);
					IList<IPoint3D> memberPolyLinePoints = this.Beam.ReferenceLine.GetPolylinePoints();
					if (memberPolyLinePoints.Any())
					{
						if (this.Beam.PositionOnRefLine < 0.5)
						{
							// cross the end of the beam
							modLCS.Origin = memberPolyLinePoints.Last();
							IPoint3D pMinus = new Point3D(
								offsetBeyondEnd,
								0,
								0);
							// TransformToGCS uses modLCS after its origin was moved, so the result
							// is the new origin shifted 0.3 along local x. For example, a last
							// point of (3, 0, 0) with local x along global X gives (3.3, 0, 0).
							modLCS.Origin = modLCS.TransformToGCS(pMinus);
						}
						else if (this.Beam.PositionOnRefLine > 0.999)
						{
							// cross the end of the beam

							modLCS.Origin = memberPolyLinePoints.Last();
							IPoint3D pMinus = new Point3D(
								-offsetBeyondEnd,
								0,
								0);
							// Above 0.999 the last point is pulled back instead, giving (2.7, 0,
							// 0) in the same example; positions from 0.5 to 0.999 use the first
							// point minus 0.3.
							modLCS.Origin = modLCS.TransformToGCS(pMinus);
						}
						else
						{
							modLCS.Origin = memberPolyLinePoints.First();
							IPoint3D pMinus = new Point3D(
								-offsetBeyondEnd,
								0,
								0);
							modLCS.Origin = modLCS.TransformToGCS(pMinus);
						}

						matrixList.Add(modLCS);
					}
				}

				return matrixList;
			}
		}
		/// <summary>
		/// Gets the LCS Axis's length
		/// </summary>
		public double AxisLength
		{
			get
			{
				return 0.1;
			}
		}

		/// <summary>
		/// Gets if x axis of LCS are to be drawn.
		/// </summary>
		public bool DrawLCSAxisX
		{
			get
			{
				// All three axes follow DrawBeamLCS together and are drawn in red, green and blue,
				// each 0.1 long.
				return connectionPresentSetup.DrawBeamLCS;
			}
		}

		/// <summary>
		/// Gets if y axis of LCS are to be drawn.
		/// </summary>
		public bool DrawLCSAxisY
		{
			get
			{
				return connectionPresentSetup.DrawBeamLCS;
			}
		}

		/// <summary>
		/// Gets if z axis of LCS are to be drawn.
		/// </summary>
		public bool DrawLCSAxisZ
		{
			get
			{
				return connectionPresentSetup.DrawBeamLCS;
			}
		}

		/// <summary>
		/// Gets x axis color of LCS.
		/// </summary>
		public Color LCSAxisXColor
		{
			get
			{
				return Colors.Red;
			}
		}

		/// <summary>
		/// Gets y axis color of LCS.
		/// </summary>
		public Color LCSAxisYColor
		{
			get
			{
				return Colors.Green;
			}
		}

		/// <summary>
		/// Gets z axis color of LCS.
		/// </summary>
		public Color LCSAxisZColor
		{
			get
			{
				return Colors.Blue;
			}
		}

		/// <summary>
		/// Initializes properties according to Setup.
		/// </summary>
		private void InitializePropertiesAccToSetup()
		{
			// The selection flag is the only state reset here.
			IsSelected = false;
		}

		#endregion IPolylineDrawStrategyData interface

		/// <summary>
		/// Gets webopening count on member
		/// </summary>
		public int WebOpeningCount => 0;
		/// <summary>
		/// The beam reports no web openings: with a count of 0 the index-based getters below return
		/// only neutral values.
		/// </summary>
		public void ReadWebOpeningsOnBeam()
		{
		}
		public WebOpeningShape GetWebOpeningShape(int index) => default(WebOpeningShape);
		public IPointOnLine GetWebOpeningXPosition(int index) => null;
		public double GetWebOpeningExcentricityZ(int index) => 0;
		public double GetWebOpeningWidth(int index) => 0;
		public double GetWebOpeningHeight(int index) => 0;
		public double GetWebOpeningRadius(int index) => 0;

		public ICrossSection GetCrossSectionAtElement(int index, bool begin)
		{
			// The same cross-section is returned for every element and for both ends, which
			// matches IsTaperedElement always being false.
			return this.Beam.CrossSection;
		}

		public bool IsTaperedElement(int index) => false;

		public Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent)
		{
			// Every component of any section is coloured aqua.
			return Colors.Aqua;
		}

		#endregion Methods
	}
}
