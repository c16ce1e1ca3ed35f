using GALVENO.Common;
using System.Collections.Generic;

using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A single cylindrical rebar or rebar group from the rebar only connection model.
	/// </summary>
	public interface IRebarBase : IRebar
	{
		/// <summary>
		/// Rebar shape as a list of geometry pieces.
		/// </summary>
		IList<IRebarGeometry> Geometry { get; }

        /// <summary>
        /// First Hook of the rebar. 
        /// </summary>
        IRebarHookBase StartHook { get; set; }

        /// <summary>
        /// Last Hook of the rebar. 
        /// </summary>
        IRebarHookBase EndHook { get; set; }
    }
}
