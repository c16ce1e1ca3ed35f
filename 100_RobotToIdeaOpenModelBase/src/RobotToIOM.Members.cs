/*
 * Converts Robot bars into OpenModel Member1D objects and records members on connection points.
 * AddOneBeam fetches a bar by number and passes it to AddBar, with cross-section creation turned
 * on. AddBar builds points, line segments, Element1D objects, a polyline and the member, then
 * resolves cross-sections through AddCssToIOM and the shared lookups. The shared state is
 * myConversionTable for mapping ids, dictCrossSectionParameter for end sections and
 * myDictMemberHelp for per-member records. A bar whose mapped id already has a member in the model
 * returns that member, so repeated calls do not add it twice.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Projection;
using PrideZa.Plugin;
using RobotOM;
using System;
using System.Linq;
using System.Xml;

namespace RobotToIdeaOpenModelBase
{
	public partial class RobotToIOM
	{
		/// <summary>
		/// When connection is null nothing happens; otherwise the member is registered as a
		/// ConnectedMember whose Id equals the member's Id.
		/// </summary>
		protected void AddbeamToConnection(OpenModel openStructModel, SyneLin.OpenModel.Message.OpenMessages openMessages, ConnectionPoint connection, Member1D mb)
		{
			if (connection != null)
			{
				ConnectedMember conMb = new ConnectedMember();
				conMb.MemberId = new ReferenceElement(mb);
				conMb.Id = mb.Id;



				// Matching is by Id, so adding the same member to one connection twice leaves a
				// single entry.
				if (connection.ConnectedMembers.Any(c => c.Id == conMb.Id))
					return;
				connection.ConnectedMembers.Add(conMb);

			}
		}



		/// <summary>
		/// The beam argument is the Robot bar number; the bar is read from the RobotProject member,
		/// not from a parameter.
		/// </summary>
		protected Member1D AddOneBeam(OpenModel openStructModel, SyneLin.OpenModel.Message.OpenMessages openMessages, int beam)
		{
			IRobotBar barPtr = (IRobotBar)RobotProject.Structure.Bars.Get(beam);

			return AddBar(RobotProject, openStructModel, openMessages, barPtr, true);
			
		}


		/// <summary>
		/// Returns null when a 2D project's bar has no section label, when the mapped cross-section
		/// is not in the model, or when no element was produced.
		/// </summary>
		private Member1D AddBar(RobotProject RobotProject, OpenModel openStructModel, SyneLin.OpenModel.Message.OpenMessages openMessages, IRobotBar barPtr, bool createCSS)
		{
			// The mapped id is shared by the polyline and the member, and it is the key of the
			// early-return check below.
			int newMemberId = myConversionTable.TableMembers.MapId(barPtr.UniqueId);

			Member1D member1d = openStructModel.Member1D.FirstOrDefault(c => c.Id == newMemberId);
			if (member1d != null)
				return member1d;

			// The default name joins "B" and the bar number, e.g. bar 12 gives "B12". A non-empty
			// Robot name replaces it.
			string barName = "B" + barPtr.Number;

			if (barPtr.Name.Length > 0)
			{
				barName = barPtr.Name;
			}

			PolyLine3D polyLine = new PolyLine3D();
			polyLine.Id = newMemberId;

			int barElCount = barPtr.Elements.Count;

			double x1, x2, x3, y1, y2, y3, z1, z2, z3;

			// The nine outputs are read as three axes in order: x1..x3 become VecX, y1..y3 become
			// VecY and z1..z3 become VecZ.
			barPtr.GetLocalMtx(out x1, out x2, out x3, out y1, out y2, out y3, out z1, out z2, out z3);

			CoordSystemByVector cs = new CoordSystemByVector();

			cs.VecX = new Vector3D() { X = x1, Y = x2, Z = x3 };
			cs.VecY = new Vector3D() { X = y1, Y = y2, Z = y3 };
			cs.VecZ = new Vector3D() { X = z1, Y = z2, Z = z3 };

			member1d = new Member1D();

			// Only I_OST_COLUMN maps to Column; every other structural type becomes Beam.
			if (barPtr.StructuralType == IRobotObjectStructuralType.I_OST_COLUMN)
			{
				member1d.Member1DType = Member1DType.Column;
			}
			else
			{
				member1d.Member1DType = Member1DType.Beam;
			}


			// Robot excluded internal nodes from calculation ( E and B )
			bool createInternalNodes = CreateInternalNodes;
			// A two-element bar with any uncalculated element falls back to one segment from bar
			// start to bar end. Other element counts keep the flag as set.
			if (CreateInternalNodes && barElCount == 2)
			{
				bool all_segments_calculated = true;
				// Robot element collections are indexed from 1 up to Count inclusive.
				for (int elId = 1; elId <= barElCount; elId++)
				{
					IRobotBarElement elementPtr = barPtr.Elements.Get(elId);


					// Robot excluded internal nodes from calculation ( E and B )
					if (elementPtr.IsCalc == false)
					{
						all_segments_calculated = false;
					}
				}
				if (!all_segments_calculated)
					createInternalNodes = false;
			}


			if (createInternalNodes)
			{
				for (int elId = 1; elId <= barElCount; elId++)
				{

					int idCssBeg;
					int idCssEnd;

					IRobotBarElement elementPtr = barPtr.Elements.Get(elId);
					// Uncalculated elements produce no segment, except when the bar has at most
					// one element.
					if (elementPtr.IsCalc || barElCount <= 1)
					{

						Point3D pbeg = null;
						IRobotNode status = RobotProject.Structure.Nodes.Get(elementPtr.StartNode) as IRobotNode;
						// A negative result counts as no matching node, so the element's own start
						// node number is used instead.
						int nnumB = GetNodeNumberFromPoints(status.X, status.Y, status.Z);
						if (nnumB < 0)
						{
							pbeg = AddNodeToOpenModel(elementPtr.StartNode, RobotProject, openStructModel);
						}
						else
						{
							pbeg = AddNodeToOpenModel(nnumB, RobotProject, openStructModel);
						}

						Point3D pend = null;
						status = RobotProject.Structure.Nodes.Get(elementPtr.EndNode) as IRobotNode;
						int nnumE = GetNodeNumberFromPoints(status.X, status.Y, status.Z);
						if (nnumE < 0)
						{
							pend = AddNodeToOpenModel(elementPtr.EndNode, RobotProject, openStructModel);
						}
						else
						{
							pend = AddNodeToOpenModel(nnumE, RobotProject, openStructModel);
						}

						LineSegment3D segment = new LineSegment3D();
						// The segment and the element both take the Robot element number as their
						// Id.
						segment.Id = elementPtr.Number;

						polyLine.Segments.Add(new ReferenceElement(segment));

						segment.StartPoint = new ReferenceElement(pbeg);
						segment.EndPoint = new ReferenceElement(pend);

						Element1D element = new Element1D();
						element.Id = elementPtr.Number;
						element.Name = "E" + barName;

						element.Segment = new ReferenceElement(segment);

						IRobotLabel lab_Section = null;
						string cssname = string.Empty;
						int crosecIdBeg;

						// 2D truss and frame projects store orientation as a rotation about the
						// member axis. It is the bar Gamma plus the section label's gamma, in
						// degrees converted to radians, e.g. 30 + 15 = 45 gives about 0.785. 3D
						// projects attach the local axis system to the segment instead.
						if (this.Robot.robApp.Project.Structure.Type == IRobotProjectType.I_PT_TRUSS_2D ||
							this.Robot.robApp.Project.Structure.Type == IRobotProjectType.I_PT_FRAME_2D)
						{

							IRobotLabel lab1 = barPtr.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
							// A missing section label stops the whole bar, even after earlier
							// elements were added to the model.
							if (lab1 == null)
								return null;

							double Angle = (barPtr.Gamma + (double)lab1.Data.GetValue(IRobotBarSectionDataValue.I_BSDV_GAMMA));

							element.RotationRx = Angle / 180.0 * System.Math.PI;
						}
						else
                        {
							segment.LocalCoordinateSystem = cs;
                        }



						// These values are reset for each element so that a previous element's
						// section cannot carry over.
						idCssBeg = 0;
						idCssEnd = 0;
						crosecIdBeg = 0;
						lab_Section = null;
						cssname = String.Empty;
						// HasLabel returns non-zero when a section label exists. The label's
						// UniqueId is the key into TableCrossSection.
						if (barPtr.HasLabel(IRobotLabelType.I_LT_BAR_SECTION) != 0)
						{
							lab_Section = barPtr.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);

							// - Cross Section -
							if (lab_Section != null)
							{
								// - 1)  Cross section on begin of Bar Segment -
								idCssBeg = lab_Section.UniqueId;
							}
						}

						// AddCssToIOM runs before the lookup below so that the section can already
						// be in openStructModel.CrossSection.
						if (createCSS && lab_Section != null)
						{
							string matName = barPtr.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL).Name;

							AddCssToIOM(RobotProject, openStructModel, openMessages, lab_Section.Name, matName);
						}


						// An unmapped label leaves crosecIdBeg at 0, and the model lookup below
						// then decides whether the element can be built.
						myConversionTable.TableCrossSection.TryGetValue(idCssBeg, out crosecIdBeg);
						idCssBeg = crosecIdBeg;

						// An entry here supplies a second cross-section for the end of the
						// element, keyed by the begin section's model id.
						if (dictCrossSectionParameter.ContainsKey(idCssBeg))
						{
							CrossSection parame;
							dictCrossSectionParameter.TryGetValue(idCssBeg, out parame);
							idCssEnd = parame.Id;
						}


						CrossSection iomObject = openStructModel.CrossSection.FirstOrDefault(c => c.Id == idCssBeg);
						if (iomObject == null)
							return null;
						cssname = iomObject.Name;

						element.CrossSectionBegin = new ReferenceElement(iomObject);

						// With an end mapping, the name becomes "begin/end". Without one, the
						// begin section is used at both ends.
						if (idCssEnd > 0)
						{

							CrossSection iomObjectEnd = openStructModel.CrossSection.FirstOrDefault(c => c.Id == idCssEnd);
							if (iomObjectEnd != null)
							{
								element.CrossSectionEnd = new ReferenceElement(iomObjectEnd);
								cssname = cssname + "/" + iomObjectEnd.Name;
							}
						}
						else
						{
							element.CrossSectionEnd = new ReferenceElement(iomObject);
						}

						// The swap runs after both ends are set, so a reversed bar with equal ends
						// is unchanged.
						if (barPtr.ReversedSection)
						{
							// change the direction of cross section
							var ce = element.CrossSectionEnd;
							element.CrossSectionEnd = element.CrossSectionBegin;
							element.CrossSectionBegin = ce;
						}

						// The segment and element are added only after the section is resolved, so
						// a failed lookup never adds half-built objects for this element.
						openStructModel.LineSegment3D.Add(segment);
						openStructModel.Element1D.Add(element);


						// Each produced element adds one Element1D reference to the member, and
						// its segment was already added to the polyline.
						member1d.Elements1D.Add(new ReferenceElement(element));

						lab_Section = null;
					}
				}
			}
			else
			{
				// The single-segment path uses the bar's start and end node numbers directly,
				// without the coordinate lookup. It takes its Id from the first element.
				Point3D p1 = AddNodeToOpenModel(barPtr.StartNode, RobotProject, openStructModel);
				Point3D p2 = AddNodeToOpenModel(barPtr.EndNode, RobotProject, openStructModel);

				LineSegment3D segment = new LineSegment3D();

				IRobotBarElement elementPtr2 = barPtr.Elements.Get(1);

				segment.Id = elementPtr2.Number;

				polyLine.Segments.Add(new ReferenceElement(segment));

				segment.StartPoint = new ReferenceElement(p1);
				segment.EndPoint = new ReferenceElement(p2);

				Element1D element = new Element1D();
				element.Id = elementPtr2.Number;
				element.Name = "E" + barName;

				element.Segment = new ReferenceElement(segment);

				IRobotLabel lab_Section;
				string cssname;
				int crosecIdBeg;

                // Same orientation rule as the internal-node path: rotation about the axis for 2D
                // projects, local axes for 3D ones.
                if (this.Robot.robApp.Project.Structure.Type == IRobotProjectType.I_PT_TRUSS_2D ||
                    this.Robot.robApp.Project.Structure.Type == IRobotProjectType.I_PT_FRAME_2D)
                {

					IRobotLabel lab1 = barPtr.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
					if (lab1 == null)
						return null;

					double Angle = (barPtr.Gamma + (double)lab1.Data.GetValue(IRobotBarSectionDataValue.I_BSDV_GAMMA));

					element.RotationRx = Angle / 180.0 * System.Math.PI;
				}
                else
                {
					segment.LocalCoordinateSystem = cs;
                }

                int idCssBeg = 0;
				int idCssEnd = 0;
				lab_Section = null;
				cssname = String.Empty;
				if (barPtr.HasLabel(IRobotLabelType.I_LT_BAR_SECTION) != 0)
				{
					lab_Section = barPtr.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);

					// - Cross Section -
					if (lab_Section != null)
					{
						// - 1)  Cross section on begin of Bar Segment -
						idCssBeg = lab_Section.UniqueId;
					}
				}

				if (createCSS && lab_Section != null)
				{
					string matName = barPtr.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL).Name;

					AddCssToIOM(RobotProject, openStructModel, openMessages, lab_Section.Name, matName);
				}


				// As above, a missing mapping leaves the begin id at 0.
				myConversionTable.TableCrossSection.TryGetValue(idCssBeg, out crosecIdBeg);
				idCssBeg = crosecIdBeg;

				if (dictCrossSectionParameter.ContainsKey(idCssBeg))
				{
					CrossSection parame;
					dictCrossSectionParameter.TryGetValue(idCssBeg, out parame);
					idCssEnd = parame.Id;
				}


				CrossSection iomObject = openStructModel.CrossSection.FirstOrDefault(c => c.Id == idCssBeg);
				if (iomObject == null)
					return null;
				cssname = iomObject.Name;

				element.CrossSectionBegin = new ReferenceElement(iomObject);

				if (idCssEnd > 0)
				{

					CrossSection iomObjectEnd = openStructModel.CrossSection.FirstOrDefault(c => c.Id == idCssEnd);
					if (iomObjectEnd != null)
					{
						element.CrossSectionEnd = new ReferenceElement(iomObjectEnd);
						cssname = cssname + "/" + iomObjectEnd.Name;
					}
				}
				else
				{
					element.CrossSectionEnd = new ReferenceElement(iomObject);
				}

				openStructModel.LineSegment3D.Add(segment);
				openStructModel.Element1D.Add(element);

				member1d.Id = newMemberId;
				member1d.Name = barName;
				member1d.Elements1D.Add(new ReferenceElement(element));


				// The begin and end references are swapped for a reversed section, as in the
				// internal-node path.
				if (barPtr.ReversedSection)
				{
					// change the direction of cross section
					var ce = element.CrossSectionEnd;
					element.CrossSectionEnd = element.CrossSectionBegin;
					element.CrossSectionBegin = ce;
				}


				member1d.Name = barName;
			}

			// Without elements, neither the polyline nor the member is added to the model.
			if (!member1d.Elements1D.Any())
				return null;

			openStructModel.PolyLine3D.Add(polyLine);

			member1d.Id = newMemberId;
			member1d.Name = barName;
			member1d.Name = barName;

			openStructModel.Member1D.Add(member1d);

			// Records the Robot bar number, model id and length of the member.
			MemberHelp mh = new MemberHelp
			{
				Number = (int)barPtr.Number,
				IDEA_Id = member1d.Id,
				Length = barPtr.Length,
			};

			// Dictionary.Add throws on a duplicate key. The early return for existing members
			// keeps a converted bar from reaching this point again.
			myDictMemberHelp.Add(member1d.Id, mh);
			return member1d;
		}


	}
}
