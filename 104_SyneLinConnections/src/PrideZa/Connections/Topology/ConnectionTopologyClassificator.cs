/*
 * Classifies a connection model's joint as a code string read from a packed string table. The
 * choice rests on whether the beam and the column count as mirrored, and on the angles of two
 * beam-derived axes against global directions. A count above 2 gives an empty string. A missing
 * beam or a mirrored column gives null.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connectivity;
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common;
using PrideZa.ConnectionTopologicalAnalysis;
using Singletons;

namespace PrideZa.Connections.Topology
{
	/// <summary>
	/// Creates topology out of joint in connected beam model. 
	/// </summary>
	public class ConnectionTopologyClassificator : ITopologyClassificator
	{
		public ConnectionTopologyClassificator()
		{
		}

		public string CreateTopologicalCode(IConnectionModel connectionModel)
		{
			// Anything above two is rejected up front with String.Empty, which callers can tell
			// apart from the null returned further down.
			if (SingletonHolder0972.Invoke(InstanceHolder1367.Invoke(connectionModel)) > 2) return String.Empty;

			var beams = ((IEnumerable<int>)SingletonHolder0773.Invoke(InstanceHolder1367.Invoke(connectionModel))).ToList();
			// Index 1 of the id list is taken as the column and index 0 as the beam, so the list's
			// order decides the roles.
			IConnectedBeam columnBf = ConnectedBeamLookup.Invoke(InstanceHolder1367.Invoke(connectionModel), SingletonHolder1308.Invoke(beams, 1));
			IConnectedBeam beam = ConnectedBeamLookup.Invoke(InstanceHolder1367.Invoke(connectionModel), SingletonHolder1308.Invoke(beams, 0));
			// Each mirror flag comes from the member's position value tested against 0.5 with
			// 0.001.
			bool columnMirrored = SingletonHolder1163.Call(BeamPositionAxisProvider.Invoke(columnBf), 0.5, 0.001);
			if (beam != null)
			{
				bool beamMirrored = SingletonHolder1163.Call(BeamPositionAxisProvider.Invoke(beam), 0.5, 0.001);
				// Both axes combine the beam with one of two column vectors; axis is then measured
				// against global Y and X, endAxis only against X.
				Vector3D axis = SingletonHolder0152.Invoke(InstanceHolder08410.Invoke(beam), InstanceHolder039.Invoke(InstanceHolder08410.Invoke(columnBf)));
				Vector3D endAxis = SingletonHolder0152.Invoke(InstanceHolder08410.Invoke(beam), SingletonHolder11211.Invoke(InstanceHolder08410.Invoke(columnBf)));
				var angle = SingletonHolder0886.Call(axis, new Vector3D(0, 1, 0));
				var angle2 = SingletonHolder0886.Call(axis, new Vector3D(1, 0, 0));
				var endAngle = SingletonHolder0886.Call(endAxis, new Vector3D(1, 0, 0));
				// Neither mirrored: angle2 near π (0.1) wins first, then angle near π/2 or 3π/2
				// (π/4 each), otherwise the default code.
				if (!beamMirrored && !columnMirrored)
				{
					if (SingletonHolder1163.Call(angle2, Math.PI, 0.1))
					{
						return StringTable.ReadPackedString(490);
					}
					else if (SingletonHolder1163.Call(angle, Math.PI / 2, Math.PI / 4) ||
							 SingletonHolder1163.Call(angle, Math.PI * 3 / 2, Math.PI / 4))
					{
						return StringTable.ReadPackedString(499);
					}
					return StringTable.ReadPackedString(512);
				}
				else if (beamMirrored && !columnMirrored)
				{
					if (SingletonHolder1163.Call(angle, Math.PI / 2, Math.PI / 4) ||
						SingletonHolder1163.Call(angle, Math.PI * 3 / 2, Math.PI / 4))
					{
						return StringTable.ReadPackedString(517);
					}
					else if (SingletonHolder1163.Call(endAngle, Math.PI / 2, Math.PI / 4) ||
							 SingletonHolder1163.Call(endAngle, Math.PI * 3 / 2, Math.PI / 4))
					{
						return StringTable.ReadPackedString(517);
					}
					return StringTable.ReadPackedString(512);
				}
			}

			// Reached when beam is null or the column is mirrored, since neither branch handles a
			// mirrored column.
			return null;
		}
	}
}
