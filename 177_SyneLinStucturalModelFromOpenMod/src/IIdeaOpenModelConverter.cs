/*
 * Declares the in-memory import, plus two operations that take selected BIM item ids and return
 * updated connection points or a generated substructure for the project.
 */
using GALVENO.Services.Common;
using GALVENO.StructModel.Structure;
using System.Collections.Generic;

namespace SyneLin.StucturalModelFromOpenModel
{
	public interface IIdeaOpenModelConverter
	{
		bool Import(SyneLin.OpenModel.OpenModel ideaOpenModel, SyneLin.OpenModel.Result.OpenModelResult ideaOpenModelResult, ref IServiceInputParam serviceInputParam);

		IList<IConnectionPoint> ConnectionDataUpdate(List<SyneLin.OpenModel.BIMItemId> items, IServiceInputParam serviceInputParam);

		ISubStructure SubStructureGenerator(List<SyneLin.OpenModel.BIMItemId> items, IServiceInputParam serviceInputParam);
	}
}
