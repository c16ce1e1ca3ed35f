/*
 * Mesh that also keeps a stress-strain diagram for each 2D element, looked up by element.
 */
using GALVENO.Services.Common;
using AnalysisModel;
using System.Collections.Generic;
using M = GALVENO.StructModel;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.K2Solver
{
	public class MeshExtended : Mesh, IMeshExtended
	{
		private IDictionary<IFemElement2D, IStressStrainDiagram> elements2DInxStresStrainDiagram = new Dictionary<IFemElement2D, IStressStrainDiagram>();

		public void AddStresStrainDiagram(IFemElement2D femElement2D, IStressStrainDiagram stressStrainDiagram, double temperature)
		{
			// Adding a second diagram for the same element throws an ArgumentException.
			elements2DInxStresStrainDiagram.Add(femElement2D, stressStrainDiagram);
		}

		public IStressStrainDiagram GetStressStrainDiagram(IFemElement2D femElement2D)
		{
			if (elements2DInxStresStrainDiagram.TryGetValue(femElement2D, out IStressStrainDiagram sSDiagram))
				return sSDiagram;
			// Elements without a diagram give null rather than throwing.
			return null;
		}
	}
}
