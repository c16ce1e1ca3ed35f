// Stand-in for the model file reader of the outside analysis program (namespace MidasSupport, a
// native library in no part; its file formats (.mgt "Gen", else "Civil") are shown by no line of
// the project). It reads nothing of the file: it checks that the file is there and leaves the
// structural and analysis models as they are, so the import runs to its end with an empty model.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel;

namespace MidasSupport
{
	public class StructuralModelFromMidas
	{
		/// <summary>
		/// False for a missing input file; midConvPath (the reader's converted file) is not written.
		/// </summary>
		public bool UpdateStructuralModel(BackgroundWorker worker, IStructuralModel structModel, AnalysisModel.IAnalysisModel analysisModel,
			string inputFile, string midConvPath, IList<INonConformityIssue> nonConformity)
		{
			if (!File.Exists(inputFile))
			{
				return false;
			}
			structModel.Commit();
			return true;
		}
	}
}
