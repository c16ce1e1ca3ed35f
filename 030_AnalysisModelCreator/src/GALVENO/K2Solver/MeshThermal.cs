/*
 * Mesh that adds a map from integer keys to MaterialType values, empty on creation.
 */
using GALVENO.Services.Common;
using System.Collections.Generic;
using AM = AnalysisModel;

namespace GALVENO.K2Solver
{
	public class MeshThermal : Mesh, IMeshThermal
	{
		public IDictionary<int, SyneLin.WsLibCssService.MaterialType> MapMaterial { get; } = new Dictionary<int, SyneLin.WsLibCssService.MaterialType>();
	}
}
