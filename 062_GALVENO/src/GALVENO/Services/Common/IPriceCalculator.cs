/*
 * Prices a model item as material and BOM record pairs, or prices one record, and accepts another
 * calculator as its successor.
 */
using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Common
{
	public interface IPriceCalculator
	{
	    IList<Tuple<IMaterial, BOMRecord>> CalculatePrice(IModelItem member);

	    void CalculatePrice(BOMRecord rec);

	    void SetSuccessor(IPriceCalculator successor);
	}
}
