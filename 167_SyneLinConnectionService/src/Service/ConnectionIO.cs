/*
 * Adapts a ConDataProviderService to the FEM solver's input and output interfaces. The solver
 * passes calculation item ids as strings; each is parsed to a Guid and forwarded to the service,
 * which creates the input files or evaluates the output files.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using ConModeler.DataProviderService;
using SyneLin.ConnectionService.Data;
using SyneLin.Csm;
using SyneLin.IdeaProject;
using SyneLin.OpenModel.Connection;
using SyneLin.WsBase;
using PrideZa.ConnectionChecks;
using PrideZa.Diagnostics;
using PrideZa.FemSolverAbstraction.Model;
using PrideZa.FemSolverAbstraction.Service;
using CalculationInput = PrideZa.FemSolverAbstraction.Model.CalculationInput;


namespace SyneLin.ConnectionService.Service
{
	internal class ConnectionIO : ICalculationInput, ICalculationOutput
	{
		private readonly ConDataProviderService service;
		/// <summary>
		/// Captured once and passed to every input-file request, but not to output evaluation.
		/// </summary>
		private readonly CancellationToken cancellationToken;

		internal ConnectionIO(ConDataProviderService service, CancellationToken cancellationToken)
		{
			this.cancellationToken = cancellationToken;
			this.service = service;
		}
		void ICalculationOutput.EvaluateOutputFiles(string calcItemId, IEnumerable<CalculationOutput> outputFiles)
		{
			// Guid.Parse throws on a null or malformed id before the service is reached.
			Guid cId = Guid.Parse(calcItemId);
			service.EvaluateOutputFiles(cId, outputFiles);
		}

		IEnumerable<CalculationInput> ICalculationInput.GetInputFiles(string calcItemId)
		{
			Guid cId = Guid.Parse(calcItemId);
			return service.CreateNasFiles(cId, cancellationToken);
		}
	}
}
