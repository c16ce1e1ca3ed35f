/*
 * Builds line supports of the finite element model from XML input and reshapes them when lines are
 * divided or directions deactivated. LineSupp reads the supported lines, one spring per direction
 * given in the input, and an optional rotation; LineSupport adds a global or local coordinate
 * system. The Modify overloads either rescale springs in place or split the affected lines off
 * into a new support registered in Supports, leaving the rest on this one.
 * ModifyDeactivateNonlinearity swaps each linear spring for a plain linear one and keeps its
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SolverM
{
	public partial class VelkaData
	{
		/// <summary>
		/// line supports for FEModel
		/// </summary>
		[Serializable]
		public class LineSupp
		{
			/// <summary>
			/// Id
			/// </summary>
			public int id { get; private set; }
			/// <summary>
			/// Index
			/// </summary>
			public int ix { get; private set; }
			/// <summary>
			/// List of lines
			/// </summary>
			public List<(int Item1, int Item2)> line { get; private set; }
			/// <summary>
			/// Rotation
			/// </summary>
			public Rotation rotation { get; private set; }
			/// <summary>
			/// List of components - TRANSLATION, ROTATION
			/// </summary>
			public List<Spring_base> components { get; private set; } = new List<Spring_base>();

			/// <summary>
			/// Create new line support
			/// </summary>
			/// <param name="RS"></param>
			/// <param name="VD"></param>
			/// <param name="index"></param>
			public LineSupp(SolverMi.XML.line_support_base RS, ref VelkaData VD, int index)
			{
				// ix is the position passed by the caller; id comes from the XML record.
				this.ix = index;
				this.id = (int)RS.id;

				this.line = new List<(int, int)>(RS.lines.Length);
				for (int j = 0; j < RS.lines.Length; j++)
				{
					// Each XML line reference is resolved through VD and stored as the resolved
					// line's id with a distance of 0.
					this.line.Add((VD.GetLineById((int)RS.lines[j]).id, 0));
				}

				// Components are added only for directions present in the input, in the order x,
				// y, z, phi_x, phi_y, phi_z, so a support may hold fewer than six springs.
				if (RS.x != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.x, direction.x, VD));
				}
				if (RS.y != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.y, direction.y, VD));
				}
				if (RS.z != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.z, direction.z, VD));
				}
				if (RS.phi_x != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.phi_x, direction.phi_x, VD));
				}
				if (RS.phi_y != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.phi_y, direction.phi_y, VD));
				}
				if (RS.phi_z != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.phi_z, direction.phi_z, VD));
				}

				// Without a rotation in the input, rotation stays null.
				if (RS.rotation != null)
				{
					this.rotation = Rotation.AssignRotation(RS.rotation, VD);
				}
			}
			/// <summary>
			/// Create new line support
			/// </summary>
			/// <param name="id"></param>
			/// <param name="ix"></param>
			/// <param name="line"></param>
			/// <param name="rotation"></param>
			/// <param name="components"></param>
			public LineSupp(int id, int ix, List<(int lineId, int lineDistance)> line, Rotation rotation, List<Spring_base> components)
			{
				// The given lists are stored as references, so later changes made through them
				// show up in this support.
				this.id = id;
				this.ix = ix;
				this.line = line;
				this.rotation = rotation;
				this.components = components;
			}

			/// <summary>
			/// Set list of lines and its eccentricities
			/// </summary>
			/// <param name="lines"></param>
			public void SetLines(List<(int lineId, int lineDistance)> lines)
			{
				// Replaces the list reference; after a split it keeps only the lines not moved to
				// the new support.
				this.line = lines;
			}
			/// <summary>
			/// Modify line support after automatic division of lines
			/// </summary>
			/// <param name="m"></param>
			public void Modify(StructureModification.LineSupportModification m)
			{
				// A null m leaves the support unchanged.
				if (m != null)
				{
					for (int i = 0; i < components.Count; i++)
					{
						// Each component must be a Spring_linear; any other type throws at the
						// first one met, after earlier components may already have been rescaled.
						if (components[i] is Spring_linear)
						{
							Spring_linear s = (Spring_linear)components[i];
							// The stiffness is multiplied by the factor of the first branch the
							// direction matches, checked in the order x, y, z, phi_x, phi_y,
							// phi_z; a direction matching none is left as is.
							if (s.direction == direction.x || s.direction == direction.all || s.direction == direction.translation)
							{
								s.ModifyC(s.c * m.factor_x);
							}
							else if (s.direction == direction.y || s.direction == direction.all || s.direction == direction.translation)
							{
								s.ModifyC(s.c * m.factor_y);
							}
							else if (s.direction == direction.z || s.direction == direction.all || s.direction == direction.translation)
							{
								s.ModifyC(s.c * m.factor_z);
							}
							else if (s.direction == direction.phi_x || s.direction == direction.all || s.direction == direction.rotation)
							{
								s.ModifyC(s.c * m.factor_phi_x);
							}
							else if (s.direction == direction.phi_y || s.direction == direction.all || s.direction == direction.rotation)
							{
								s.ModifyC(s.c * m.factor_phi_y);
							}
							else if (s.direction == direction.phi_z || s.direction == direction.all || s.direction == direction.rotation)
							{
								s.ModifyC(s.c * m.factor_phi_z);
							}
						}
						else
						{
							throw new Exception("Component " + components[i].ToString() + " does not inherite Spring_linear.");
						}
					}
				}
			}
		}
		/// <summary>
		/// line supports for FEModel
		/// </summary>
		[Serializable]
		public class LineSupport : LineSupp
		{
			/// <summary>
			/// Rotation by angle
			/// </summary>
			public RotationByAngleAroundAxis rotation_angle { get; private set; }
			/// <summary>
			/// Coordinete system
			/// </summary>
			public coordinete_system coordinete_system { get; private set; }

			/// <summary>
			/// Create new line support
			/// </summary>
			/// <param name="RS"></param>
			/// <param name="VD"></param>
			/// <param name="index"></param>
			public LineSupport(ref SolverMi.XML.line_support_base RS, ref VelkaData VD, int index) : base(RS, ref VD, index)
			{
				// The concrete XML type picks the coordinate system; a local support may also
				// carry a rotation angle, and any other type throws.
				if (RS is SolverMi.XML.line_support)// global coordinate
				{
					this.coordinete_system = coordinete_system.Global;
				}
				else if (RS is SolverMi.XML.line_support_local RS_local)// local coordinate
				{
					if (RS_local.rotation_angle != null)
					{
						this.rotation_angle = new RotationByAngleAroundAxis(RS_local.rotation_angle);
					}
					this.coordinete_system = coordinete_system.Local;
				}
				else
				{
					throw new Exception("Line support \"" + RS.id.ToString() + "\" is not implemented!");
				}
			}
			/// <summary>
			/// Create new line support
			/// </summary>
			/// <param name="id"></param>
			/// <param name="ix"></param>
			/// <param name="line"></param>
			/// <param name="rotation"></param>
			/// <param name="components"></param>
			/// <param name="coordinete_system"></param>
			private LineSupport(int id, int ix, List<(int lineId, int lineDistance)> line, Rotation rotation, List<Spring_base> components, coordinete_system coordinete_system) : 
				base(id, ix, line, rotation, components)
			{
				// Used for supports split off by Modify; it sets only the coordinate system on top
				// of the base data.
				this.coordinete_system = coordinete_system;
			}
            /// <summary>
            /// Modify line support after automatic division of lines
            /// </summary>
            /// <param name="m"></param>
            /// <param name="supports"></param>
            public void Modify(StructureModification.LineSupportModification m, Supports supports)
			{
				if (m != null)
				{
					// An empty line list in m means the whole support is rescaled in place.
					if (m.lines.Count > 0)
					{
						// find sublist
						List<(int Item1, int Item2)> subList = new List<(int, int)>();
						for (int i = 0; i < m.lines.Count; i++)
						{
							var index = line.FindIndex(x => x.Item1 == m.lines[i]);
							if (index > -1)
							{
								subList.Add(line[index]);
							}
						}
						if (subList.Count > 0)
						{
							// When every line is affected, no split is needed and the springs are
							// rescaled here.
							if (subList.Count == line.Count)
							{
								this.Modify(m);
								return;
							}

							int count = supports.line_support.Count;
							// The new support gets the largest existing key plus one as id and the
							// current count as index, with the same rotation and a deep copy of
							// the springs, so rescaling it leaves this support's springs
							// untouched.
							LineSupport newSupport = new LineSupport(supports.line_support.Keys.Max() + 1, count, subList, rotation, DeepClone(components), this.coordinete_system);
							newSupport.Modify(m);
							supports.AddLineSupport(newSupport);

							// The moved lines are removed from this support; if no line of m
							// matched, nothing above runs and nothing changes.
							SetLines(Enumerable.Except(line, subList).ToList());
							return;
						}
					}
					else
					{
						Modify(m);
					}
				}
			}
			/// <summary>
			/// Modify line support after activation selected direction deactivation
			/// </summary>
			/// <param name="m"></param>
			/// <param name="supports"></param>
			public void Modify(StructureModification.DeactivationLineSupportModification m, Supports supports)
			{
				if (m != null)
				{
					List<int> sList = null;
					// A null or empty specific_lines gives false, so no split happens and all
					// lines are treated.
					bool test = m.specific_lines?.Count > 0;
					if (test)
					{
						sList = line.Where(x => m.specific_lines.Contains(x.Item1)).Select(x => x.Item1).ToList();
						test = sList.Count > 0;
					}

					if (test)
					{
						List<(int lineId, int lineDistance)> remaining = line.Where(x => !sList.Contains(x.Item1)).ToList();
						if (remaining.Count > 0)
						{
							// The clone takes the selected lines and this support keeps the rest;
							// since the clone then holds only selected lines, its own call finds
							// no remaining lines and goes straight to deactivating components.
							LineSupport clone = DeepClone(this);
							clone.SetLines(line.Where(x => sList.Contains(x.Item1)).ToList());
							this.SetLines(remaining);

							clone.Modify(m, supports);
							// When components are removed rather than marked, the clone may end up
							// with none; it is then not registered.
							if (clone.components.Count > 0)
							{
								int newId = 0;
								// A free id is searched downward from 0, e.g. with 0 and -1 taken
								// the clone gets -2.
								while (supports.line_support.ContainsKey(newId))
								{ newId--; }

								supports.line_support.Add(newId, clone);
							}
							return;
						}
					}

					// Runs backwards so RemoveAt does not shift components still to be visited.
					for (int j = components.Count - 1; j > -1; j--)
					{
						// A null deactivateList yields null, not false, so every component is
						// deactivated; otherwise only listed directions are.
						if (m.deactivateList?.Contains(this.components[j].direction) == false) { continue; }

						// The shared flag decides between marking a component Off and removing it.
						if (VelkaData.Supports.useNewDeactivationIndication)
						{
							this.components[j].stav = Spring_base.e_stav.Off;
						}
						else
						{
							this.components.RemoveAt(j);
						}
					}
				}
			}

			/// <summary>
			/// Modify line support after deactivation of nonlinearity
			/// </summary>
			public void ModifyDeactivateNonlinearity()
			{
				int count = components.Count;
				for (int j = 0; j < count; j++)
				{
					if (components[j] is Spring_linear s)
					{
						var stav = components[j].stav;

						// A rigid spring is rebuilt with NaN stiffness, others keep c; e.g. c =
						// 1000, not rigid, gives a new Spring_linear with c = 1000.
						this.components[j] = new Spring_linear(s.direction,
							s.rigid == true ? double.NaN : s.c,
							s.rigid);
						
						// The previous state is copied back so a component switched Off stays Off.
						this.components[j].stav = stav;
					}
				}
			}
		}
	}
}
