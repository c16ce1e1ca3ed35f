/*
 * Ties one calculation case to a connection model, its load type and the internal forces on its
 * segments.
 */
using System.Collections.Generic;

using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
	public interface IConnectionCalcCase
	{
		CalcCaseLoadType CalcCaseType { get; set; }

        IConnectionModel Model { get; set; }

		IList<InternalForceOnSegmentData> ForcesOnSegments { get; set; }
    }
}
