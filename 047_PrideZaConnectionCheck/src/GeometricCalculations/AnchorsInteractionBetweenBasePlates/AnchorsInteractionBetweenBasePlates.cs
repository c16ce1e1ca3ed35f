/*
 * Decides, once at construction, which anchors interact with anchors of another base plate on the
 * same concrete block. Grids are grouped first by concrete block and then by base plate, and only
 * base plates sharing a block are compared. The two lists are then answered by lookups. The
 * lookups use the connectors' own equality.
 */
namespace PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;

using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;

public class AnchorsInteractionBetweenBasePlates : IAnchorsInteractionBetweenBasePlates
{
	private readonly List<IConnector> _anchorsInteractingInTension;

	private readonly List<IConnector> _anchorsInteractingInShear;

	public AnchorsInteractionBetweenBasePlates(IEnumerable<IOpenAnchorGrid> anchorGrids)
	{
		_anchorsInteractingInTension = GetAnchorsInteractingInTension(anchorGrids);
		_anchorsInteractingInShear = GetAnchorsInteractingInShear(anchorGrids);
	}

	public bool IsAnchorInteractingInTension(IConnector connector)
	{
		return _anchorsInteractingInTension.Contains(connector);
	}

	public bool IsAnchorInteractingInShear(IConnector connector)
	{
		return _anchorsInteractingInShear.Contains(connector);
	}

	private static List<IConnector> GetAnchorsInteractingInTension(IEnumerable<IOpenAnchorGrid> anchorGrids)
	{
		List<IConnector> list = new List<IConnector>();
		// Anchors on different concrete blocks are never compared.
		foreach (IGrouping<int, IOpenAnchorGrid> blockGrids in from x in anchorGrids
			group x by x.ConcreteBlock.UniqueId)
		{
			IEnumerable<IGrouping<int, IOpenAnchorGrid>> basePlateGroups = from x in blockGrids
				group x by x.BasePlate.UniqueId;
			foreach (IGrouping<int, IOpenAnchorGrid> basePlateGrids in basePlateGroups)
			{
				IEnumerable<IConnector> first = basePlateGrids.SelectMany((IOpenAnchorGrid x) => x.Fasteners);
				// These are the fasteners of every other base plate on the same block.
				IEnumerable<IConnector> second = basePlateGroups.Where((IGrouping<int, IOpenAnchorGrid> x) => x.Key != basePlateGrids.Key).Flatten().SelectMany((IOpenAnchorGrid y) => y.Fasteners);
				foreach (IConnector anchor in first)
				{
					foreach (IConnector anchor2 in second)
					{
						AnchorGeometry anchorGeometry = new AnchorGeometry(anchor, basePlateGroups.Flatten().FirstOrDefault((IOpenAnchorGrid x) => x.Fasteners.Contains(anchor)));
						AnchorGeometry anchorGeometry2 = new AnchorGeometry(anchor2, basePlateGroups.Flatten().FirstOrDefault((IOpenAnchorGrid x) => x.Fasteners.Contains(anchor2)));
						Vector3D vector3D = GeomOperation.Subtract(anchorGeometry.FlattenPositionInGCS, anchorGeometry2.FlattenPositionInGCS);
						double magnitude = vector3D.Magnitude;
						// Two anchors interact when their flattened global positions are closer
						// than 1.5 times the sum of their lengths. For example, lengths 300 and
						// 400 give a limit of 1050, so anchors 900 apart interact.
						double interactionLimit = 1.5 * (anchor.Length + anchor2.Length);
						if (magnitude.IsLesser(interactionLimit, 1E-10))
						{
							// One close pair marks every anchor of this base plate, not just the
							// one in the pair. The Contains test keeps the list free of
							// duplicates.
							foreach (IConnector plateAnchor in first)
							{
								if (!list.Contains(plateAnchor))
								{
									list.Add(plateAnchor);
								}
							}
						}
					}
				}
			}
		}
		return list;
	}

	private static List<IConnector> GetAnchorsInteractingInShear(IEnumerable<IOpenAnchorGrid> anchorGrids)
	{
		List<IConnector> list = new List<IConnector>();
		foreach (IGrouping<int, IOpenAnchorGrid> blockGrids in from x in anchorGrids
			group x by x.ConcreteBlock.UniqueId)
		{
			IEnumerable<IGrouping<int, IOpenAnchorGrid>> basePlateGroups = from x in blockGrids
				group x by x.BasePlate.UniqueId;
			foreach (IGrouping<int, IOpenAnchorGrid> basePlateGrids in basePlateGroups)
			{
				IEnumerable<IConnector> first = basePlateGrids.SelectMany((IOpenAnchorGrid x) => x.Fasteners);
				IEnumerable<IConnector> second = basePlateGroups.Where((IGrouping<int, IOpenAnchorGrid> x) => x.Key != basePlateGrids.Key).Flatten().SelectMany((IOpenAnchorGrid y) => y.Fasteners);
				foreach (IConnector anchor in first)
				{
					// No distance is tested here. A base plate's anchors are all listed as soon as
					// some other base plate on the same block has at least one fastener.
					foreach (IConnector otherAnchor in second)
					{
						foreach (IConnector plateAnchor in first)
						{
							if (!list.Contains(plateAnchor))
							{
								list.Add(plateAnchor);
							}
						}
					}
				}
			}
		}
		return list;
	}
}
