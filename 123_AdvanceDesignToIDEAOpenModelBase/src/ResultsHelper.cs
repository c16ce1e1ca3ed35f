/*
 * Resamples per-load-case result vectors, stored per point along a bar, onto one shared sorted set
 * of distances. After LoadCases is filled, CalculateDistances measures each point's distance from
 * the load case's first point and then calls InterpolationValues. That method merges all distances
 * into Distances, collapsing near-equal ones. For every load case it then fills LoadCasesOut with
 * values copied or linearly interpolated at each merged distance. A second call on the same
 * instance throws, because the same load case keys are added again.
 */
using GRAITECEXCHANGEMODELLib;
using SyneLin.OpenModel.Model;
using System.Collections.Generic;
using System.Linq;
using System;
using GALVENO;
using GALVENO.Geometry3D;

namespace AdvanceDesignToIDEAOpenModelBase
{
    /// <summary>
    /// Wraps a double so that a SortedList treats values as equal whenever Extension.IsEqual
    /// accepts them within tst. The constructor's tst, defaulting to 1e-7, replaces the field
    /// initializer's 5e-4.
    /// </summary>
    public class TDouble : IComparable<TDouble>
    {
        public TDouble(double x, double tst = 1e-7)
        {
            X = x;
            this.tst = tst;
        }
        private double tst = 5e-4;
        public double X { get; set; }
        public int CompareTo(TDouble add)
        {
            if (Extension.IsEqual(X, add.X, tst)) { return 0; }
            if (X < add.X) { return -1; }
            return 1;
        }
    }

    public class ResultsHelper
    {
        public Member1D Member1D { get; set; }
        public Dictionary<int, Dictionary<GREXGeometryPoint, List<double>>> LoadCases;
        public Dictionary<int, Dictionary<double, List<double>>> LoadCasesOut;
        public Dictionary<int, List<double>> DistancesLocal;

        public SortedList<TDouble, double> Distances;

        public ResultsHelper()
        {
            DistancesLocal = new Dictionary<int, List<double>>();
            Distances = new SortedList<TDouble, double>();
            LoadCasesOut = new Dictionary<int, Dictionary<double, List<double>>>();
        }

        public void CalculateDistances()
        {
            // parcurgem lista de cazuri de incarcare
            // pentru fiecare caz de incarcare calculam distantele de pe bara

            foreach (KeyValuePair<int, Dictionary<GREXGeometryPoint, List<double>>> LC in LoadCases)
            {
                DistancesLocal.Add(LC.Key, new List<double>());
                DistancesLocal[LC.Key].Add(0.0);
                for (int i = 1; i < LC.Value.Keys.Count; i++)
                {
                    // This is the straight-line distance from the first point, taken in the
                    // dictionary's enumeration order, not a length along the points.
                    DistancesLocal[LC.Key].Add(GetDistance((LC.Value.Keys).ElementAt(0), (LC.Value.Keys).ElementAt(i)));
                }
            }

            InterpolationValues();

        }

        void InterpolationValues()
        {
            // parcurgem lsita de cazuri de încărcare
            //pentru fiecare caz de încărcare parcurgem toate distanțele
            //și calculăm interpolarea

            foreach (KeyValuePair<int, List<double>> v2 in DistancesLocal)
            {
                foreach (double v1 in v2.Value)
                {
                    TDouble t1 = new TDouble(v1);
                    // ContainsKey goes through CompareTo, so a distance within tolerance of one
                    // already stored is dropped, and the first one seen is kept.
                    if (Distances.ContainsKey(t1)) { continue; }
                    Distances.Add(t1, t1.X);

                }
            }
            foreach (var LC in LoadCases)
            {
                LoadCasesOut.Add(LC.Key, new Dictionary<double, List<double>>());

                int res = 0;
                foreach (KeyValuePair<TDouble, double> dis in Distances)
                {
                    res = 0;
                    int count = DistancesLocal[LC.Key].Count;
                    // Finds the first local distance not below the target. If every local distance
                    // is smaller, res stays on the last index.
                    while (DistancesLocal[LC.Key][res] < dis.Key.X)
                    {
                        res++;
                        if (res == count)
                        {
                            res--;
                            break;
                        }
                    }
                    double vv1 = DistancesLocal[LC.Key][res];
                    // This is an exact comparison, so a merged distance that differs only within
                    // tolerance goes to interpolation instead.
                    if (vv1 == dis.Key.X)   //val direct
                    {
                        LoadCasesOut[LC.Key].Add(dis.Key.X, (LC.Value.ElementAt(res)).Value);
                        continue;
                    }
                    //interpolare

                    double delta = vv1 - DistancesLocal[LC.Key][res - 1];
                    double a = 1;
                    // Coincident points would divide by nearly zero, so a stays 1 and the upper
                    // point's values are taken.
                    if (delta > 1e-6) { a = (dis.Key.X - DistancesLocal[LC.Key][res - 1]) / delta; }
                    double b = 1 - a;
                    int c = (LC.Value.ElementAt(res)).Value.Count;
                    List<double> res1 = new List<double>(6);

                    List<double> v3 = (LC.Value.ElementAt(res)).Value;
                    List<double> v4 = (LC.Value.ElementAt(res - 1)).Value;

                    for (int i = 0; i < c; i++)
                    {
                        // Casting through float rounds each interpolated value to single
                        // precision.
                        res1.Add((double)(float)(a * (v3)[i] + b * (v4)[i]));
                    }


                    LoadCasesOut[LC.Key].Add(dis.Key.X, res1);

                }
            }
        }

        double GetDistance(GREXGeometryPoint gREXGeometryPoint1, GREXGeometryPoint gREXGeometryPoint2)
        {
            Vector3D testA = new Vector3D(gREXGeometryPoint2.X - gREXGeometryPoint1.X, gREXGeometryPoint2.Y - gREXGeometryPoint1.Y, gREXGeometryPoint2.Z - gREXGeometryPoint1.Z);
            return testA.Magnitude;
        }
    }
}
