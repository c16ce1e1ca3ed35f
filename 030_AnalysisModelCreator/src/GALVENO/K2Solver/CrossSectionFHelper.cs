/*
 * Converts a mesh and its per-region materials into the flat, block-ordered arrays the native
 * cross-section solver reads. Each quantity occupies a contiguous block whose length is the node
 * or element count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using AM = AnalysisModel;

namespace GALVENO.K2Solver
{
	public static class CrossSectionFHelper
	{
		public static void AdaptMesh(IList<IPoint3D> nodes,
			IDictionary<IRegion2D, IList<IFemElement2D>> mapElements, IDictionary<IRegion2D, IMaterial> mapMaterials,
			out double[] csfNodes, out int[] csfElements, out double[] csfMat)
		{
			AdaptNodes(nodes, out csfNodes);
			int nElements = mapElements.Values.Sum(r => r.Count);
			csfElements = new int[4 * nElements];
			csfMat = new double[3 * nElements];

			int iElement = 0;

			foreach (KeyValuePair<IRegion2D, IList<IFemElement2D>> pair in mapElements)
			{
				IRegion2D region = pair.Key;
				IList<IFemElement2D> list = pair.Value;
				// Throws if a meshed region has no entry in the material map.
				IMaterial material = mapMaterials[region];

				int nElementsMat = list.Count;
				for (int i = 0; i < nElementsMat; i++)
				{
					IFemElement2D element = list[i];

					//Ve Fortranu indexujeme od 1
					csfElements[iElement] = element.IdNode0;
					csfElements[iElement + nElements] = element.IdNode1;
					csfElements[iElement + 2 * nElements] = element.IdNode2;
					// Triangles repeat their third node in the fourth slot so that every element
					// fills four entries.
					csfElements[iElement + 3 * nElements] = element.IsQuad4 ? element.IdNode3 : element.IdNode2;

					//Vstupni hodnoty pro FELibraryF
					//E - modul pruznosti v tahu v rovine pro kazdy prvek
					//G - modul pruznosti ve smyku  v rovine pro kazdy prvek
					//v - Poissonuv pomer          v rovine pro kazdy prvek
					csfMat[iElement] = material.E;
					csfMat[iElement + nElements] = material.G;
					csfMat[iElement + 2 * nElements] = material.Poisson;

					iElement++;
				}
			}
		}

		private static void AdaptNodes(IList<IPoint3D> nodes, out double[] csfNodes)
		{
			int nNodes = nodes.Count;
			csfNodes = new double[2 * nNodes];

			for (int i = 0; i < nNodes; i++)
			{
				IPoint3D node = nodes[i];
				// X values fill the first half of the array and Y values the second half.
				csfNodes[i] = node.X;
				csfNodes[i + nNodes] = node.Y;
			}
		}
	}
}
