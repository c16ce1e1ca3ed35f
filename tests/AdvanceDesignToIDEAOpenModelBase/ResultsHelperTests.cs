using System.Collections.Generic;
using AdvanceDesignToIDEAOpenModelBase;
using GRAITECEXCHANGEMODELLib;
using Xunit;

namespace Tests.AdvanceDesignToIDEAOpenModelBase
{
	public class ResultsHelperTests
	{
		/// <summary>
		/// Each load case's points give stations along the member (distance from its first point);
		/// the stations of all cases are merged (those within 1e-7 are one) and every case gets a
		/// value at each: its own where it has the station, else interpolated between its
		/// neighbours, and past its last station carried on from its last two.
		/// </summary>
		[Fact]
		public void EveryLoadCaseGetsValuesAtTheStationsOfAll()
		{
			var helper = new ResultsHelper
			{
				LoadCases = new Dictionary<int, Dictionary<GREXGeometryPoint, List<double>>>
				{
					[1] = new Dictionary<GREXGeometryPoint, List<double>>
					{
						[new GREXGeometryPoint(1, 1, 0)] = new List<double> { 10, -4 },
						[new GREXGeometryPoint(1, 1, 4)] = new List<double> { 30, 4 },
					},
					[2] = new Dictionary<GREXGeometryPoint, List<double>>
					{
						[new GREXGeometryPoint(1, 1, 0)] = new List<double> { 1, 0 },
						[new GREXGeometryPoint(1, 1, 1 + 5e-8)] = new List<double> { 2, 0 },
						[new GREXGeometryPoint(1, 1, 3)] = new List<double> { 3, 0 },
					},
				},
			};

			helper.CalculateDistances();

			Assert.Equal(new[] { 0.0, 1 + 5e-8, 3.0, 4.0 }, helper.Distances.Values);
			Assert.Equal(new[] { 0.0, 1 + 5e-8, 3.0, 4.0 }, helper.LoadCasesOut[1].Keys);
			Assert.Equal(new List<double> { 15, -2 }, helper.LoadCasesOut[1][1 + 5e-8], new Tolerance(1e-5));
			Assert.Equal(new List<double> { 25, 2 }, helper.LoadCasesOut[1][3.0], new Tolerance(1e-5));
			Assert.Equal(new List<double> { 2, 0 }, helper.LoadCasesOut[2][1 + 5e-8]);
			Assert.Equal(new List<double> { 3.5, 0 }, helper.LoadCasesOut[2][4.0], new Tolerance(1e-5));
		}

		private class Tolerance : IEqualityComparer<double>
		{
			private readonly double eps;

			public Tolerance(double eps)
			{
				this.eps = eps;
			}

			public bool Equals(double x, double y) => System.Math.Abs(x - y) < eps;

			public int GetHashCode(double obj) => 0;
		}
	}
}
