using GALVENO;
using GALVENO.Common.UnitConverters;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using GALVENO.StructModel.Structure;
using SyneLin.Connections;
using SyneLin.ConnectionPresenter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;

namespace SyneLin.ResultsConnectionPresenter
{
	/// <summary>
	/// Presenter for the generic logical model item member. Includes results. 
	/// </summary>
	public class Member1DPresenter : IPresenter, IPolylineDrawStrategyData
	{
		/// <summary>
		/// Presentation settings.
		/// </summary>
		private IStructMemberPresenterSetup setup;

		private GALVENO.Results.IResultsSettings resultsSettings;

		/// <summary>
		/// The color used to draw the result diagram if the checks passed.
		/// </summary>
		private Color setupColorCheckOK = Color.FromArgb(255, 0, 0, 255);

		/// <summary>
		/// The color used to draw the result diagram if the checks did not pass.
		/// </summary>
		private Color setupColorCheckNotOK = Color.FromArgb(255, 255, 000, 000);

		#region Konstructor

		/// <summary>
		/// Initializes a new instance of the <see cref="Member1DPresenter" /> class.
		/// </summary>
		/// <param name="result">IResultsBeamDrawData3D</param>
		/// <param name="presenterSetup">IStructMemberPresenterSetup</param>
		/// <param name="resultsData">IResultsData</param>
		public Member1DPresenter(IResultsBeamDrawData3D result, IStructMemberPresenterSetup presenterSetup, IResultsData resultsData)
		{
			this.Member = result;
			this.setup = presenterSetup;
			// The null-conditional leaves resultsSettings null when no results data is given;
			// Polyline then falls back to a deformation increase of 1.
			this.resultsSettings = resultsData?.ResultsSettings;
		}

		#endregion

		#region IPolylineDrawData

		/// <summary>
		/// Gets the default color of the entity.
		/// </summary>
		/// <value>The color.</value>
		public Color Color => this.Member.ColorLine;

		/// <summary>
		/// Gets the type the strategy.
		/// </summary>
		public Enum TypeStrategy
		{
			get
			{
				// A named result property switches drawing to a diagram; a missing property, or a
				// blank or whitespace name, draws the plain member line.
				if (!string.IsNullOrWhiteSpace(this.Member.ResProperty?.Name)) {
						return PolylineStrategyTypes.Diagram;
				}
				return PolylineStrategyTypes.Polyline;
			}
		}

		/// <summary>
		/// Gets the name of the font family of internal nodes text label.
		/// </summary>
		public string FontFamilyName => "Tahoma";

		/// <summary>
		/// Gets the size of the font of internal nodes text label.
		/// </summary>
		public float FontSize => 8.25F;

		/// <summary>
		/// Gets the label of whole element.
		/// </summary>
		public string Label => string.Empty;

		/// <summary>
		/// Check if background of label should be filled with color.
		/// </summary>
		public bool FillLabelBackGround => false;

		/// <summary>
		/// Gets the default color of label entity.
		/// </summary>
		/// <value>The color.</value>
		public Color LabelColor => Color.FromArgb(255, 0, 0, 0);

		/// <summary>
		/// Gets the default background color of label entity.
		/// </summary>
		/// <value>The color.</value>
		public Color LabelBackgroundColor
		{
			get
			{
				// A null maximum and any value below 1.0 share the light blue background; only a
				// value of 1.0 or more uses the not-OK colour, so exactly 1.0 counts as failing.
				double? resValue = Member.GetMaxValueForGraphColor();
				if (resValue == null)
				{
					return Color.FromArgb(255, 150, 200, 255);
				}

				if (resValue < 1.0)
				{
					return Color.FromArgb(255, 150, 200, 255);
				}

				return setupColorCheckNotOK;
			}
		}

		/// <summary>
		/// Gets the unique id of the shape.
		/// </summary>
		public int UniqueID { get { return this.GetHashCode(); } }

		/// <summary>
		/// Gets a value indicating whether this instance is selected.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is selected; otherwise, <c>false</c>.
		/// </value>
		public bool IsSelected { get { return false; } }

		/// <summary>
		/// Gets the polyline in 3D.
		/// </summary>
		/// <value>The polyline3 d.</value>
		public IPolyLine3D Polyline
		{
			get
			{
				IMember1D sMember = this.Member.Item as IMember1D;
				// The deformed line is built only when deformation is switched on and nodal
				// displacements exist; an empty displacement list falls back to the undeformed
				// geometry.
				if (this.Member.Results != null && this.setup.DeformedStructure && this.Member.Results.NodesDxyz != null && this.Member.Results.NodesDxyz.Any())
				{
						return FemMeshHelper.CreateDeformedLineForSMember(sMember, this.Member.AnalysisModel, this.Member.Results.NodesDxyz, this.resultsSettings != null ? this.resultsSettings.ResultsSettingsGlobal.DeformationIncrease : 1);
				}

				return sMember.Geometry;
			}
		}

		/// <summary>
		/// Gets the offset for begin or end of geometry (for diagram geometry is lonely offseted at start point of polyline)
		/// </summary>
		/// <returns>the offset vector</returns>
		public Vector3D GetOffset(int index, bool begin)
		{
			// The index and begin flag are ignored, so every point is shifted by the same
			// DiagramOffset along local Y.
			return new Vector3D(0, 0 + this.setup.DiagramOffset, 0);
		}

		/// <summary>
		/// Gets the angle for offset of begin or end of geometry
		/// </summary>
		/// <returns>the offset vector</returns>
		public double GetRotation(int index, bool begin)
		{
			return 0;
		}

		/// <summary>
		/// Gets a scale  of the direction Y
		/// </summary>
		/// <value>The double.</value>
		public double ScaleY { get => (1 / Math.Max(1E-5, this.setup.MaxValueForPresentation.Common)) * this.setup.DiagramScale; }

		/// <summary>
		/// Gets a scale  of the direction Z
		/// </summary>
		/// <value>The double.</value>
		public double ScaleZ { get => (1 / Math.Max(1E-5, this.setup.MaxValueForPresentation.Common)) * this.setup.DiagramScale; }

		/// <summary>
		/// Gets offset on the start of polyline diagram typical for combined polygons
		/// </summary>
		public double OffsetBegin => 0;

		/// <summary>
		/// Gets offset on the end of polyline diagram typical for combined polylygons
		/// </summary>
		public double OffsetEnd => 0;

		/// <summary>
		/// Height of arrow
		/// </summary>
		public double Height => 6;

		/// <summary>
		/// Scale of the heigh in XZ plane
		/// </summary>
		public double ScaleXYZ => 1;

		/// <summary>
		/// Thickness of arrow
		/// </summary>
		public double Thickness => 1;

		/// <summary>
		/// Gets a value indicating whether to surface o arrow on end.
		/// </summary>
		/// <value><c>true</c> if upwards; otherwise, <c>false</c>.</value>
		public bool Upwards => true;

		/// <summary>
		/// Gets a value indicating whether use 3D or 2D pefromace for drawing.
		/// </summary>
		/// <value><c>true</c> if [3D arrow]; otherwise, <c>false</c>.</value>
		public bool Is3DArrow => true;

		/// <summary>
		/// Gets the position from which the value will be drawn as 100%
		/// </summary>
		public double PositionBegin => 0;

		/// <summary>
		/// Gets the position from which the value will be drawn as 100%
		/// </summary>
		public double PositionEnd => 1;

		/// <summary>
		/// Gets  value which will be drawn at the position position X
		/// </summary>
		public double ValueAtBegin => 0;

		/// <summary>
		/// Gets  value which will be drawn at the position position X
		/// </summary>
		public double ValueAtEnd => 0;

		/// <summary>
		/// Gets the diagrams.
		/// </summary>
		/// <value>The diagrams.</value>
		public ICollection<DiagramData> Diagrams
		{
			get
			{
				// Single-line presentation returns one diagram per distinct station; otherwise two
				// continuous diagrams are returned.
				if (this.Member.PrezentOnlySingleLine)
				{
						return this.DiagramsSingleLine;
				}

				return this.Diagrams01;
			}
		}

		/// <summary>
		/// Gets the diagram lines.
		/// </summary>
		/// <value>The diagram pairs.</value>
		public ICollection<DiagramData> DiagramsSingleLine
		{
			get
			{
				IList<DiagramData> ret = new List<DiagramData>();
				GraphDirection defVector = GraphDirection.Z;
				if (this.Member.ResProperty != null)
				{
						defVector = this.Member.ResProperty.GraphDirection;
				}

				// Despite their names, minNodes is filled from the per-station maximum search and
				// maxNodes from the minimum search. Label handling below follows these contents,
				// not the names.
				SortedList<Tdouble, DiagramNode> minNodes = new SortedList<Tdouble, DiagramNode>();
				SortedList<Tdouble, DiagramNode> maxNodes = new SortedList<Tdouble, DiagramNode>();
				int numOfX = this.Member.NumDx();
				int numOfCase = this.Member.NumCase();

				for (int indexDX = 0; indexDX < numOfX; indexDX++)
				{
					double dx = this.Member.GetDx(indexDX);
					// Tdouble keys merge stations closer than 5E-06, so repeated dx values from
					// adjacent segments collapse into one entry.
					Tdouble td = new Tdouble(dx);
					DiagramNode maxInDiagram = null;
					for (int caseIndex = 0; caseIndex < numOfCase; caseIndex++)
					{
						double[] results = new double[1];
						this.Member.GetVal(indexDX, caseIndex, ref results);
						DiagramNode node = new DiagramNode();
						// RelDx becomes infinite or NaN when MemberLength is 0, which happens when
						// the item is not an IMember1D.
						node.RelDx = dx / this.MemberLength;
						switch (defVector)
						{
							case GraphDirection.X:
								node.Direction = new Vector3D(1, 0, 0);
								break;
							case GraphDirection.Y:
								node.Direction = new Vector3D(0, 1, 0);
								break;
							default:
								node.Direction = new Vector3D(0, 0, 1);
								break;
						}

						node.Value = results[0];
						if (maxInDiagram == null)
						{
								maxInDiagram = node;
						}

						// The node replaces the current pick when the current value is greater, so
						// this search keeps the smallest value over all load cases.
						if (maxInDiagram != null && maxInDiagram.Value.IsGreater(node.Value))
						{
								maxInDiagram = node;
						}
					}

					// A duplicate station keeps the smaller of the two picked values.
					if (!minNodes.ContainsKey(td))
					{
							minNodes.Add(td, maxInDiagram);
					}
					else if (minNodes[td].Value > maxInDiagram.Value)
					{
							minNodes[td] = maxInDiagram;
					}
				}

				// Each station becomes its own one-node DiagramData with a region spanning from 0
				// up to 1E+99, so the diagrams are drawn separately rather than joined.
				foreach (KeyValuePair<Tdouble, DiagramNode> node in minNodes)
				{
					DiagramData diagram1 = new DiagramData(-1E+99);
					diagram1.AddDiagramRegion(this.Color, 0);
					diagram1.AddDiagramRegion(this.Color, 1E+99);
					diagram1.AddDiagramNode(node.Value);
					ret.Add(diagram1);
				}

				for (int indexDX = 0; indexDX < numOfX; indexDX++)
				{
					double dx = this.Member.GetDx(indexDX);
					Tdouble td = new Tdouble(dx);
					DiagramNode minInDiagram = null;
					for (int caseIndex = 0; caseIndex < numOfCase; caseIndex++)
					{
						double[] results = new double[1];
						this.Member.GetVal(indexDX, caseIndex, ref results);
						DiagramNode node = new DiagramNode();
						node.RelDx = dx / this.MemberLength;
						switch (defVector)
						{
							case GraphDirection.X:
								node.Direction = new Vector3D(1, 0, 0);
								break;
							case GraphDirection.Y:
								node.Direction = new Vector3D(0, 1, 0);
								break;
							default:
								node.Direction = new Vector3D(0, 0, 1);
								break;
						}

						node.Value = results[0];
						if (minInDiagram == null)
						{
								minInDiagram = node;
						}

						// The node replaces the current pick when the current value is lesser, so
						// this search keeps the largest value over all load cases.
						if (minInDiagram != null && minInDiagram.Value.IsLesser(node.Value))
						{
								minInDiagram = node;
						}
					}

					if (!maxNodes.ContainsKey(td))
					{
							maxNodes.Add(td, minInDiagram);
					}
					else if (maxNodes[td].Value < minInDiagram.Value)
					{
							maxNodes[td] = minInDiagram;
					}
				}

				foreach (KeyValuePair<Tdouble, DiagramNode> node in maxNodes)
				{
					DiagramData diagram1 = new DiagramData(-1E+99);
					diagram1.AddDiagramRegion(this.Color, 0);
					diagram1.AddDiagramRegion(this.Color, 1E+99);
					diagram1.AddDiagramNode(node.Value);
					ret.Add(diagram1);
				}

				// With LabelType.ALL every node is labelled; otherwise only the extremes are.
				// Labels are written into the nodes already added to ret, so this runs after the
				// diagrams are built.
				if (this.setup.DrawnLabel != LabelType.NONE)
				{
					if (this.Member.ExLabelMinimum)
					{
						DiagramNode minNode = null;
						foreach (KeyValuePair<Tdouble, DiagramNode> node in minNodes)
						{
							if (this.setup.DrawnLabel == LabelType.ALL)
							{
									this.DrawLabel(node.Value);
							}

							// Only values below -1E-8 can start the minimum search, so a diagram
							// that never goes negative gets no minimum label. Once started, any
							// smaller value replaces it.
							if (minNode == null && node.Value.Value < -1E-8)
							{
									minNode = node.Value;
							}
							else if (minNode != null && minNode.Value.IsGreater(node.Value.Value))
							{
									minNode = node.Value;
							}
						}

						if (minNode != null)
						{
								this.DrawLabel(minNode);
						}
					}

					if (this.Member.ExLabelMaximum)
					{
						DiagramNode maxNode = null;
						foreach (KeyValuePair<Tdouble, DiagramNode> node in maxNodes)
						{
							if (this.setup.DrawnLabel == LabelType.ALL)
							{
									this.DrawLabel(node.Value);
							}

							// Only values above 1E-8 can start the maximum search, so a diagram
							// that never goes positive gets no maximum label.
							if (maxNode == null && node.Value.Value > 1E-8)
							{
									maxNode = node.Value;
							}
							else if (maxNode != null && maxNode.Value.IsLesser(node.Value.Value))
							{
									maxNode = node.Value;
							}
						}

						if (maxNode != null)
						{
								this.DrawLabel(maxNode);
						}
					}
				}

				return ret;
			}
		}

		/// <summary>
		/// Gets the diagram lines 0 and 1.
		/// </summary>
		/// <value>The diagram points.</value>
		public ICollection<DiagramData> Diagrams01
		{
			get
			{
				// ret receives the smallest value at each station and ret2 the largest, each as
				// one continuous polyline diagram.
				DiagramData ret = new DiagramData(-1E+99);
				ret.AddDiagramRegion(this.Color, 0);
				ret.AddDiagramRegion(this.Color, 1E+99);
				DiagramData ret2 = new DiagramData(-1E+99);
				ret2.AddDiagramRegion(this.Color, 0);
				ret2.AddDiagramRegion(this.Color, 1E+99);
				GraphDirection defVector = GraphDirection.Z;
				if (this.Member.ResProperty != null)
				{
						defVector = this.Member.ResProperty.GraphDirection;
				}

				int numOfX = this.Member.NumDx();
				int numOfCase = this.Member.NumCase();

				for (int indexDX = 0; indexDX < numOfX; indexDX++)
				{
					double dx = this.Member.GetDx(indexDX);
					DiagramNode maxInDiagram = null;
					for (int caseIndex = 0; caseIndex < numOfCase; caseIndex++)
					{
						double[] results = new double[1];
						this.Member.GetVal(indexDX, caseIndex, ref results);
						DiagramNode node = new DiagramNode();
						node.RelDx = dx / this.MemberLength;
						switch (defVector)
						{
							case GraphDirection.X:
								node.Direction = new Vector3D(1, 0, 0);
								break;
							case GraphDirection.Y:
								node.Direction = new Vector3D(0, 1, 0);
								break;
							default:
								node.Direction = new Vector3D(0, 0, 1);
								break;
						}

						node.Value = results[0];
						if (maxInDiagram == null)
						{
								maxInDiagram = node;
						}

						if (maxInDiagram != null && maxInDiagram.Value.IsGreater(node.Value))
						{
								maxInDiagram = node;
						}
					}

					// This throws if numOfCase is 0, because maxInDiagram is then still null.
					ret.AddDiagramNode(maxInDiagram);
				}

				for (int indexDX = 0; indexDX < numOfX; indexDX++)
				{
					double dx = this.Member.GetDx(indexDX);
					DiagramNode minInDiagram = null;
					for (int caseIndex = 0; caseIndex < numOfCase; caseIndex++)
					{
						double[] results = new double[1];
						this.Member.GetVal(indexDX, caseIndex, ref results);
						DiagramNode node = new DiagramNode();
						node.RelDx = dx / this.MemberLength;
						switch (defVector)
						{
							case GraphDirection.X:
								node.Direction = new Vector3D(1, 0, 0);
								break;
							case GraphDirection.Y:
								node.Direction = new Vector3D(0, 1, 0);
								break;
							default:
								node.Direction = new Vector3D(0, 0, 1);
								break;
						}

						node.Value = results[0];
						if (minInDiagram == null)
						{
								minInDiagram = node;
						}

						if (minInDiagram != null && minInDiagram.Value.IsLesser(node.Value))
						{
								minInDiagram = node;
						}
					}

					ret2.AddDiagramNode(minInDiagram);
				}

				// Minimum labels are searched on ret, which holds the per-station smallest values,
				// and maximum labels on ret2, which holds the largest.
				if (this.setup.DrawnLabel != LabelType.NONE)
				{
					if (this.Member.ExLabelMinimum)
					{
						DiagramNode minNode = null;
						foreach (DiagramNode node in ret.Nodes)
						{
							if (this.setup.DrawnLabel == LabelType.ALL)
							{
									this.DrawLabel(node);
							}

							if (minNode == null && node.Value < -1E-8)
							{
									minNode = node;
							}
							else if (minNode != null && minNode.Value.IsGreater(node.Value))
							{
									minNode = node;
							}
						}

						if (minNode != null)
						{
								this.DrawLabel(minNode);
						}
					}

					if (this.Member.ExLabelMaximum)
					{
						DiagramNode maxNode = null;
						foreach (DiagramNode node in ret2.Nodes)
						{
							if (this.setup.DrawnLabel == LabelType.ALL)
							{
									this.DrawLabel(node);
							}

							if (maxNode == null && node.Value > 1e-8)
							{
									maxNode = node;
							}
							else if (maxNode != null && maxNode.Value.IsLesser(node.Value))
							{
									maxNode = node;
							}
						}

						if (maxNode != null)
						{
								this.DrawLabel(maxNode);
						}
					}
				}

				List<DiagramData> retList = new List<DiagramData>();
				// Largest-value diagram first, then smallest.
				retList.Add(ret2);
				retList.Add(ret);
				return retList;
			}
		}

		/// <summary>
		/// Draws the label.
		/// </summary>
		/// <param name="node">The node.</param>
		private void DrawLabel(DiagramNode node)
		{
			double value = node.Value;
			IValueConverter valueConverter;

			// Without a result property the raw value is formatted by CheckValueConverter;
			// otherwise it is scaled by Multiple and formatted by the property's unit converter.
			if (this.Member.ResProperty == null)
			{
				valueConverter = new CheckValueConverter();
			}
			else
			{
				value *= this.Member.ResProperty.Multiple;
				valueConverter = this.Member.ResProperty.Unit;
			}

			node.Lable = (string)valueConverter.Convert(value, typeof(double), this.Member.ResProperty?.IdentString, null);
		}

		/// <summary>
		/// Mtrix for positionign arrow along geometry for all TypeSTrategy.
		/// </summary>
		/// <param name="dx">Distance on the geometry.</param>
		/// <returns>Matrix.</returns>
		public IMatrix44 Matrix44(double dx)
		{
			InternalForcesSolverDimensional defVector = InternalForcesSolverDimensional.Forces2D;
			if (this.Member.Results != null)
			{
					defVector = this.Member.Results.ResultsSettings.ResultsSettingsGlobal.InternalForcesSettings.InternalForcesSolverDimensional;
			}

			InternalForceDirection prefResult = this.Member.InternalForceDirection;
			var m = this.Member.Item as IMember1D;

			// Positions past 1 are clamped to 1; values below 0 are passed on unchanged.
			if (dx > 1)
			{
					dx = 1;
			}

			Matrix44 mat;
			// The stress-result branch needs ResProperty to be set, since it reads GraphDirection
			// without a null check.
			if (this.Member.TypeResult == TypeResults.StressResults)
			{
				if (this.Member.DeformationDirection == DeformationDirection.Z_Axis)
				{
					IMatrix44 test = m.GetCentroidalLcsOnPosition(dx);

					mat = new Matrix44();
					mat.SetToIdentity();
					// When the member axis is collinear with the chosen global direction, identity
					// is replaced by a frame whose axes are not parallel to the member.
					if (this.Member.ResProperty.GraphDirection == GraphDirection.X)
					{
						if (GeomOperation.IsCollinear(test.AxisX, mat.AxisX, 1E-10))
						{
							mat = new Matrix44(new Vector3D(0, 1, 0), new Vector3D(0, 0, 1));
						}
					}
					else if (this.Member.ResProperty.GraphDirection == GraphDirection.Y)
					{
						if (GeomOperation.IsCollinear(test.AxisX, mat.AxisY, 1E-10))
						{
							mat = new Matrix44(new Vector3D(1, 0, 0), new Vector3D(0, 0, 1));
						}
					}
					else if (this.Member.ResProperty.GraphDirection == GraphDirection.Z)
					{
						if (GeomOperation.IsCollinear(test.AxisX, mat.AxisZ, 1E-10))
						{
								mat = new Matrix44(new Vector3D(0, 1, 0), new Vector3D(0, 0, 1));
						}
					}

					mat.Origin = test.Origin;
					// In this branch local X is also scaled, using ScaleY, and the offset below is
					// not applied.
					mat.AxisX *= this.ScaleY;
					mat.AxisY *= this.ScaleZ;
					mat.AxisZ *= this.ScaleZ;
					return mat;
				}
				else
				{
					// The as-casts in these branches return null if the returned frame is not a
					// Matrix44, which would fail at the scaling step below.
					mat = m.GetCentroidalLcsOnPosition(dx) as Matrix44;
				}
			}
			else if (prefResult == InternalForceDirection.Axis)
			{
				if (defVector == InternalForcesSolverDimensional.Forces2D)
				{
						mat = m.GetLcsOnPositionWithEccentricities(dx) as Matrix44;
				}
				else
				{
						mat = m.GetCentroidalLcsOnPosition(dx) as Matrix44;
				}
			}
			else
			{
					mat = m.GetPrincipalLcsOnPositionWithEccentricities(dx) as Matrix44;
			}

			// ret and mat point to the same object, so scaling ret also changes the returned mat.
			var ret = mat;
			ret.AxisY *= this.ScaleY;
			ret.AxisZ *= this.ScaleZ;
			// The origin is moved along the normalised local Z by DiagramOffset, the Y component
			// of GetOffset.
			ret.Origin = GeomOperation.Add(ret.Origin, (ret.AxisZ.Normalize) * this.GetOffset(0, true).DirectionY);
			return mat;
		}

		/// <summary>
		/// Gets the normal.
		/// </summary>
		public Vector3D Normal
		{
			get
			{
				Vector3D norm = new Vector3D(0, 1, 0);
				Vector3D lineStart = norm;
				var poly = this.Polyline;
				if (poly.Segments.Count() == 0)
				{
						return norm;
				}

				foreach (ISegment3D ls in poly.Segments)
				{
					lineStart = new Vector3D(ls.EndPoint.X - ls.StartPoint.X, ls.EndPoint.Y - ls.StartPoint.Y, ls.EndPoint.Z - ls.StartPoint.Z);
					break;
				}

				var def = new Vector3D(0, 0, 1);
				// The normal is the cross product of the first segment with global Z. For a
				// vertical first segment that product would vanish, so global Y is returned
				// instead.
				if (GeomOperation.IsCollinear(lineStart, def, 1E-5))
				{
						return norm;
				}

				return (lineStart * def).Normalize;
			}
		}

		public TypeDiagram TypeDiagram => TypeDiagram.DIAGRAM;

		/// <summary>
		/// Gets the line pattern.
		/// DefaultShape = displayed according to the custom option
		/// Solid = Solid line, Dash = Dashed line, Dot = Dotted line,
		/// </summary>
		/// <value>The line pattern.</value>
		public LinePattern LinePattern => LinePattern.Solid;

		/// <summary>
		/// Gets the the arrow head line thickness.
		/// </summary>
		/// <value>The the arrow head line thickness.</value>
		public float LineThickness => 0.5F;

		/// <summary>
		/// Gets the the arrow head line WEIGHT.
		/// </summary>
		/// <value>The the arrow head line WEIGHT.</value>
		public float LineWeight => !(this.DataElement as IResultsBeamDrawData3D).PrezentOnlySingleLine ? 0.5F : 3F;

		/// <summary>
		/// Gets if arrow head line highlight.
		/// </summary>
		/// <value>The arrow head line highlight is true.</value>
		public bool IsHighlightLine => false;

		/// <summary>
		/// Gets a value indicating whether [draw node labels].
		/// </summary>
		public bool DrawNodeLabels { get { return false; } }

		/// <summary>
		/// Gets the count of internal nodes
		/// </summary>
		/// <value>count of internal nodes</value>
		public int NodesCount { get { return 0; } }

		/// <summary>
		/// Gets the internal node label.
		/// </summary>
		/// <param name="nodeIndex">Index of the node.</param>
		/// <returns>string with label.</returns>
		public string GetNodeLabel(int nodeIndex) { return string.Empty; }

		/// <summary>
		/// Gets the internal node.
		/// </summary>
		/// <param name="nodeIndex">Index of the node.</param>
		/// <returns>3D point.</returns>
		public IPoint3D GetNode(int nodeIndex) { return null; }

		#endregion

		#region IPresenter

		/// <summary>
		/// Gets the data element.
		/// </summary>
		/// <value>The data element.</value>
		public GALVENO.DataModel.IModelItem DataElement
		{
			get { return this.Member as GALVENO.DataModel.IModelItem; }
			set { this.Member = value as IResultsBeamDrawData3D; }
		}

		/// <summary>
		/// Gets or sets the member.
		/// </summary>
		/// <value>The member.</value>
		private IResultsBeamDrawData3D Member { get; set; }

		#endregion

		/// <summary>
		/// Members the length.
		/// </summary>
		/// <value>The member length.</value>
		private double MemberLength
		{
			// Returns 0 when the data element is not results draw data or its item is not a 1D
			// member, so callers dividing by it must expect 0.
			get
			{
				var r = this.DataElement as IResultsBeamDrawData3D;
				if (r == null)
				{
						return 0;
				}

				var line = r.Item as IMember1D;
				if (line == null)
				{
						return 0;
				}

				return line.Geometry.GetLength();
			}
		}

		#region IPresenter Members

		/// <summary>
		/// Prepare own drawing entity.
		/// </summary>
		/// <returns>
		/// the draw element
		/// </returns>
		public IDrawEntity PrepareDrawEntity()
		{
			IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(this.TypeStrategy);
			if (strategy != null)
			{
				IDrawEntity ret = strategy.BuildDrawElement(this);

				// Result diagrams are only for display and cannot be picked in the view.
				ret.EntitySelectable = false;
				return ret;
			}

			return null;
		}

		/// <summary>
		/// Prepare own drawing entity.
		/// </summary>
		/// <returns>
		/// the draw element
		/// </returns>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return new List<IDrawEntity>();
		}

		#endregion
		/// <summary>
		/// Key type for sorting stations that treats positions within 5E-06 as equal. Tag is not
		/// used in the comparison.
		/// </summary>
		private class Tdouble : IComparable<Tdouble>
		{
			public Tdouble(double x)
			{
				this.X = x;
			}

			public double X { get; set; }

			public object Tag { get; set; }

			/// <summary>
			/// Compares the current object with another object of the same type.
			/// </summary>
			/// <param name="other">An object to compare with this object.</param>
			/// <returns>
			/// A value that indicates the relative order of the objects being compared. The return value has the following meanings: Value Meaning Less than zero This object is less than the <paramref name="other" /> parameter.Zero This object is equal to <paramref name="other" />. Greater than zero This object is greater than <paramref name="other" />.
			/// </returns>
			public int CompareTo(Tdouble other)
			{
				if (this.X.IsEqual(other.X, 5E-06))
				{
						return 0;
				}
				else if (this.X < other.X)
				{
						return -1;
				}
				else
				{
						return 1;
				}
			}
		}
	}
}
