using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SolverM
{
	public partial class VelkaData
	{
		/// <summary>
		/// nodal supports for FEModel
		/// </summary>
		[Serializable]
		public class NodalSupport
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
			/// Column
			/// </summary>
			public Column column { get; private set; }
			/// <summary>
			/// List of nodes
			/// </summary>
			public List<(int Item1, int Item2)> node { get; private set; }
			/// <summary>
			/// Rotation
			/// </summary>
			public Rotation rotation { get; private set; }
			/// <summary>
			/// List of components - TRANSLATION, ROTATION
			/// </summary>
			public List<Spring_base> components { get; private set; } = new List<Spring_base>();

			/// <summary>
			/// For nodes generated after mesh creation
			/// </summary>
			public bool generated_after_mesh = false;

			/// <summary>
			/// Create new nodal support
			/// </summary>
			/// <param name="RS"></param>
			/// <param name="VD"></param>
			/// <param name="index"></param>
			public NodalSupport(ref SolverMi.XML.nodal_support_general RS, ref VelkaData VD, int index)
			{
				this.ix = index;
				this.id = (int)RS.id;

				// Every imported node gets distance 0; nonzero distances only come from the list
				// constructor or SetNodes.
				this.node = new List<(int nodeId, int nodeDistance)>(RS.nodes.Count());
				for (int j = 0; j < RS.nodes.Count(); j++)
				{
					this.node.Add(((int)RS.nodes[j], 0));
				}

				// Only directions present in the import become components, so the list holds
				// between zero and seven springs, in the fixed order x, y, z, phi_x, phi_y, phi_z,
				// dof_7.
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
				if (RS.dof_7 != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.dof_7, direction.dof_7, VD));
				}

				// Without an imported rotation the property stays null.
				if (RS.rotation != null)
				{
					this.rotation = Rotation.AssignRotation(RS.rotation, VD);
				}
			}
			/// <summary>
			/// Create new nodal support
			/// </summary>
			/// <param name="id"></param>
			/// <param name="ix"></param>
			/// <param name="node"></param>
			/// <param name="rotation"></param>
			/// <param name="components"></param>
			/// <param name="column"></param>
			public NodalSupport(int id, int ix, List<(int nodeId, int nodeDistance)> node, Rotation rotation, List<Spring_base> components, Column column = null)
			{
				this.id = id;
				this.ix = ix;
				// The node and component lists are stored by reference, so callers must not share
				// them with another support they later change.
				this.node = node;
				this.rotation = rotation;
				this.components = components;
				this.column = column;
			}

			/// <summary>
			/// Set list of nodes and its eccentricities
			/// </summary>
			/// <param name="nodes"></param>
			public void SetNodes(List<(int nodeId, int nodeDistance)> nodes)
			{
				this.node = nodes;
			}
			/// <summary>
			/// Get list of id of all nodes
			/// </summary>
			public List<int> GetNodesIds()
			{
				// Returns node ids only, dropping distances; duplicates in the node list stay
				// duplicated.
				return node.Select(x => x.Item1).ToList();
			}
			/// <summary>
			/// Column of nodal support
			/// </summary>
			[Serializable]
			public class Column
			{
				/// <summary>
				/// List of surfaces, that should be created
				/// </summary>
				public List<int> surfaces_to_create { get; private set; }
				/// <summary>
				/// Create column for NodalSupport
				/// </summary>
				/// <param name="surfaces_to_create"></param>
				public Column(List<int> surfaces_to_create = null)
				{
					this.surfaces_to_create = surfaces_to_create;
				}
			}
			/// <summary>
			/// Circular column of nodal support
			/// </summary>
			[Serializable]
			public class Column_circular : Column
			{
				/// <summary>
				/// Diameter
				/// </summary>
				public double diameter { get; private set; }
				/// <summary>
				/// Create circular column for NodalSupport
				/// </summary>
				/// <param name="diameter"></param>
				/// <param name="surfaces_to_create"></param>
				public Column_circular(double diameter, List<int> surfaces_to_create = null) : base(surfaces_to_create)
				{
					this.diameter = diameter;
				}
			}
			/// <summary>
			/// Rectangular column of nodal support
			/// </summary>
			[Serializable]
			public class Column_rectangular : Column
			{
				/// <summary>
				/// Breadth
				/// </summary>
				public double breadth { get; private set; }
				/// <summary>
				/// Height
				/// </summary>
				public double height { get; private set; }
				/// <summary>
				/// Rotation angle
				/// </summary>
				public double rotation_angle { get; private set; }
				/// <summary>
				/// Create rectangular column for NodalSupport
				/// </summary>
				/// <param name="breadth"></param>
				/// <param name="height"></param>
				/// <param name="rotation_angle"></param>
				/// <param name="surfaces_to_create"></param>
				public Column_rectangular(double breadth, double height, double rotation_angle, List<int> surfaces_to_create = null) : base(surfaces_to_create)
				{
					this.breadth = breadth;
					this.height = height;
					this.rotation_angle = rotation_angle;
				}
			}
			/// <summary>
			/// Modify nodal supprt after automatic nodes devision
			/// </summary>
			/// <param name="m"></param>
			/// <param name="supports"></param>
			public void Modify(StructureModification.NodalSupportModification m, Supports supports)
			{
				if (m != null)
				{
					// A modification with nodes applies only to the matching nodes; one without
					// nodes scales the whole support.
					if (m.nodes.Count > 0)
					{
						// find sublist
						List<(int nodeId, int nodeDev)> subList = new List<(int nodeId, int nodeDev)>();
						for (int i = 0; i < m.nodes.Count; i++)
						{
							var index = node.FindIndex(x => x.Item1 == m.nodes[i]);
							if (index > -1)
							{
								subList.Add(node[index]);
							}
						}
						// When none of the listed nodes belong to this support, nothing changes.
						if (subList.Count > 0)
						{
							// All nodes matched, so this support is scaled in place instead of
							// being split.
							if (subList.Count == node.Count)
							{
								this.Modify(m);
								return;
							}

							int count = supports.nodal_support.Count;
							// New id is the current largest key plus one, so it cannot collide;
							// components are deep cloned so scaling the new support leaves this
							// one untouched.
							NodalSupport newSupport = new NodalSupport(supports.nodal_support.Keys.Max() + 1,
								count, subList, rotation, DeepClone(components));

							newSupport.Modify(m);
							supports.AddNodalSupport(newSupport);

							// Except also removes duplicate entries, so a repeated node tuple
							// remains only once in what is left.
							node = Enumerable.Except(node, subList).ToList();
							return;
						}
					}
					else
					{
						this.Modify(m);
					}
				}
			}
			private void Modify(StructureModification.NodalSupportModification m)
			{
				if (m != null)
				{
					for (int i = 0; i < components.Count; i++)
					{
						if (components[i] is Spring_linear s)
						{
							// Because x is tested first, an all or translation spring always takes
							// factor_x and the later all/translation/rotation tests for y, z and
							// phi_x are never reached for those; rotation springs take
							// factor_phi_x.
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
							// Any nonlinear component stops the whole scaling with an exception,
							// after earlier components have already been scaled.
							throw new Exception("Component " + components[i].ToString() + " does not inherite Spring_linear.");
						}
					}
				}
			}
			/// <summary>
			/// Modify nodal support after selected direction deactivation
			/// </summary>
			/// <param name="m"></param>
			/// <param name="supports"></param>
			public void Modify(StructureModification.DeactivationNodalSupportModification m, Supports supports)
			{
				if (m != null)
				{
					List<(int nodeId, int nodeDistance)> selected = null;
					// Only a non-empty specific node list can split the support; split drops back
					// to false when none of those nodes belong here.
					bool split = m.specific_nodes?.Count > 0;
					if (split)
					{
						selected = node.Where(x => m.specific_nodes.Contains(x.Item1)).ToList();
						split = selected.Count > 0;
					}

					if (split && selected?.Count > 0)
					{
						List<(int nodeId, int nodeDistance)> remaining = Enumerable.ToList(Enumerable.Except(node, selected));
						// If every node is selected there is nothing left over, so deactivation
						// falls through and is applied to this support itself.
						if (remaining.Count > 0)
						{
							// The deep clone takes the selected nodes and is deactivated, while
							// this support keeps the remaining nodes with all its directions
							// untouched.
							NodalSupport clone = DeepClone(this);
							clone.SetNodes(selected.ToList());
							this.node = remaining;
							// The clone's specific nodes all match and nothing remains, so this
							// call goes straight to deactivation without splitting again.
							clone.Modify(m, supports);
							// A clone left with no components is dropped, so its nodes lose all
							// support.
							if (clone.components.Count > 0)
							{
								// Split-off supports get ids counting down from 0 (0, -1, -2,
								// ...), keeping them apart from the positive ids taken from the
								// import.
								int newId = 0;
								while (supports.nodal_support.ContainsKey(newId))
								{ newId--; }

								supports.nodal_support.Add(newId, clone);
							}
							return;
						}
					}
					// Runs backwards so RemoveAt does not shift the indices still to be visited.
					for (int j = components.Count - 1; j > -1; j--)
					{
						// A null deactivateList yields null, not false, so every component is
						// deactivated.
						if (m.deactivateList?.Contains(this.components[j].direction) == false) { continue; }

						// The switch decides between marking the spring Off, which keeps the list
						// length, and removing it outright.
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
			/// Modify nodal support after deactivation of nonlinearity
			/// </summary>
			public void ModifyDeactivateNonlinearity()
			{
				// Each linear spring is rebuilt with its direction, stiffness and rigid flag;
				// rigid springs get NaN as stiffness.
				int count = components.Count;
				for (int j = 0; j < count; j++)
				{
					if (components[j] is Spring_linear s)
					{
						var stav = components[j].stav;

						this.components[j] = new Spring_linear(s.direction,
							s.rigid == true ? double.NaN : s.c,
							s.rigid);

						// The on/off state is copied over, so a deactivated direction stays
						// deactivated after rebuilding.
						this.components[j].stav = stav;
					}
				}
			}
		}
	}
}
