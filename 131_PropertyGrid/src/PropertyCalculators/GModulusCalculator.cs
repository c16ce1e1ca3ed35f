/*
 * Computes the shear modulus G = E / (2(1 + ν)) by reflection, reading E and Poisson's ratio from
 * two properties of context and writing the result through saveTo.
 */
using System;
using System.Reflection;
using PropertyGrid.Interfaces;

namespace PropertyGrid.PropertyCalculators;

public class GModulusCalculator : ICalculatedProperty
{
	public void Calculate(object context, PropertyInfo saveTo, params PropertyInfo[] calculatedOn)
	{
		if (calculatedOn.Length != 2)
		{
			throw new ArgumentException($"{nameof(calculatedOn)} always must have two properties, E and Poisson");
		}
		if (saveTo == null)
		{
			throw new ArgumentException("Nowhere to save!");
		}
		double E = (double)calculatedOn[0].GetValue(context);
		double Poisson = (double)calculatedOn[1].GetValue(context);
		// Both source properties must hold doubles for the unboxing casts. Example: E = 210000 and
		// ν = 0.3 give 210000 / 2.6 ≈ 80769.2.
		saveTo.SetValue(context, E / (2.0 * (1.0 + Poisson)));
	}
}
