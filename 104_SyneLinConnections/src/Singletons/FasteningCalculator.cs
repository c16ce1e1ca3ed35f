/*
 * Computes bolt spacing values and a cleat's two capacities from fastener properties and
 * pre-design settings. ComputeSpacingValues scales the bolt size by factors from the settings.
 * ComputeCleatCapacity then uses two of those spacings to size a per-plate contribution. The axial
 * capacity depends only on the connector. The second capacity combines per-plate contributions
 * from alternating plates with a term that grows with the plate count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.StructModel.Connections;
using GALVENO.StructModel.Connections.ConnectableObjects;
using GALVENO.StructModel.Connections.Parts.Welds;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using SyneLin.Connections.Parts.FasconLib;
using PrideZa.ConDesignProposer.Common.FormFactors;

namespace Singletons
{
	internal static class FasteningCalculator
	{
		public static (double width, double start, double middle, double end) ComputeSpacingValues(double boltSize3d, IPDSettings pDSettings)
		{
			// The first three values pass through InstanceHolder0793 with a settings value and an
			// empty string; the fourth is the plain product.
			double start = InstanceHolder0793.Invoke(boltSize3d * EdgeDistanceFactorProvider.Get(pDSettings), InstanceHolder0292.Get(pDSettings), "");
			double num = InstanceHolder0793.Invoke(boltSize3d * InstanceHolder1364.Get(pDSettings), InstanceHolder0292.Get(pDSettings), "");
			double end = InstanceHolder0793.Invoke(boltSize3d * InstanceHolder0582.Get(pDSettings), InstanceHolder0292.Get(pDSettings), "");
			double num2 = boltSize3d * InstanceHolder1013.Get(pDSettings);
			// Element names shift by one: width holds the edge-distance value, start the
			// InstanceHolder1364 value, middle the InstanceHolder0582 value and end the
			// InstanceHolder1013 product.
			return (width:         start, start:         num, middle:         end, end:         num2);
		}

		public static (double axialResistance, double shearResistance) ComputeCleatCapacity(IFastening fastening, IPDSettings pDSettings, bool ignoreCoating, IReadOnlyCollection<IPlate> stretchedPlates)
		{
			bool isInclined = InstanceHolder1273.Get(fastening);
			IConnectorProperties properties = InstanceHolder12411.Get(fastening);
			InstanceHolder042.Get(properties);
			double fu = SingletonHolder0712.Get(properties);
			double boltSize3d = InstanceHolder1225.Get(properties);
			SingletonHolder0078.Get(properties);
			double resistance_axial = StaticHolder053.Get(properties);
			double resistance_shear = SingletonHolder0123.Get(properties);
			(double width, double start, double end, double distancePlateEdgeHole) tuple = FasteningCalculator.ComputeSpacingValues(boltSize3d, pDSettings);
			// Deconstruction is positional, so width is the edge-distance value and end is the
			// InstanceHolder0582 value.
			double num = tuple.width;
			double weldSize = tuple.end;
			// Independent of the plates; fu 800 and resistance_axial 100 give 0.7 * 800 * 100 =
			// 56000.
			double num2 = 0.7 * fu * resistance_axial;
			(double, double) result;
			if (stretchedPlates == null || PlateCountReader.Get(stretchedPlates) == 0)
			{
				result = (    Tuple:     num2,     Item2:     0.0);
			}
			else
			{
				// Scaled by plate count minus one, so one plate gives 0 and three plates give
				// twice 0.45 * fu * resistance.
				double num3 = 0.45 * fu * (isInclined ? resistance_axial : resistance_shear) * (PlateCountReader.Get(stretchedPlates) - 1);
				(double, double, double)[] array = Enumerable.ToArray<(double, double, double)>(Enumerable.Select<IPlate, (double, double, double)>(stretchedPlates, (IPlate plate) => { 
					IMatSteel matSteel = SingletonHolder0659.Get(plate) as IMatSteel;
					double esg = SingletonHolder0038.Get(matSteel);
					double ultimate = SteelUltimateReader.Get(matSteel);
					double factor;
					// The factor is 1.0 only when coating is not ignored and SingletonHolder0655
					// is false for the plate. Otherwise CalmKettle's value applies.
					if (!ignoreCoating && !SingletonHolder0655.Invoke(plate))
					{
						factor = 1.0;
					}
					else
					{
						factor = CalmKettle.Get(plate);
					}
					return (esg, ultimate, factor); }));
				double csgU8 = 0.0;
				double csgU9 = 0.0;
				double num4 = InstanceHolder036.Invoke(num - boltSize3d / 2.0, weldSize - boltSize3d);
				for (int i = 0; i < array.Length; i++)
				{
					double num5 = num4 * array[i].Item2 * array[i].Item3 * 0.9;
					// Plates alternate by position: indices 0, 2 and 4 add to csgU8, while 1 and 3
					// add to csgU9.
					if (i % 2 == 0)
					{
						csgU8 += num5;
					}
					else
					{
						csgU9 += num5;
					}
				}
				double val = InstanceHolder036.Invoke(InstanceHolder036.Invoke(csgU8, csgU9), num3);
				result = (    Tuple:     num2,     Item2:     val);
			}
			return result;
		}
	}
}
