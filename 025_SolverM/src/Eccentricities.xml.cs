using System;
using System.Collections.Generic;
using System.Linq;
using Serilog;
using SolverMc;
using static SolverMi.XML;
using static SolverM.VelkaData.Member;
using Newtonsoft.Json;

namespace SolverM
{
  /// <summary>
  /// Výsledná data celého modelu (podkreslit, že tohle je prázdné staveniště - volnost ohledně podkladů)
  /// Velká data s uloženým mezivýpočtem, ten nebude zbytečně opakován 
  /// </summary>
  public partial class VelkaData
  {
    public partial class Eccentricities
    {
      /// <summary>
      /// Builds one part eccentricity per entry of meb.part, tagged Global or Local by the runtime
      /// type of meb. Any other subtype adds nothing, and the result is then shorter than meb.part.
      /// </summary>
      public List<MemberPartEccentricity> CreateMemberPartEccentricity(member_eccentricities_base meb)
      {
        List<MemberPartEccentricity> mpe_list = new List<MemberPartEccentricity>();
        for (int i = 0; i < meb.part.Count(); i++)
        {
          if (meb is member_eccentricities_global) mpe_list.Add(new MemberPartEccentricity(meb.part[i], MemberEccentricity.CoordinateSystem.Global));
          else if (meb is member_eccentricities_local) mpe_list.Add(new MemberPartEccentricity(meb.part[i], MemberEccentricity.CoordinateSystem.Local));
        }

        return mpe_list;
      }
    }

    [Serializable()]
    public class MemberEccentricity
    {


      /// <summary>
      /// The values are explicit, so default(CoordinateSystem) is Global.
      /// </summary>
      public enum CoordinateSystem
      {
        Local = 1,
        Global = 0
      }

      /// <summary>
      /// GLOBAL is for both Original and OnEccentricity 
      /// </summary>
      public enum HingeLocation
      { 
        Original,
        OnEccentricity,
        None 
      }

      public int id { get; private set; }
      public int ix { get; private set; }

      /// <summary>
      /// x, y, z
      /// </summary>
      public double[] ecc { get; private set; }
      public HingeLocation hingeLocation { get; private set; }
      public CoordinateSystem coordinateSystem { get; private set; }

      public MemberEccentricity(int id, int index, double[] ecc, CoordinateSystem coordinateSystem, HingeLocation hingeLocation)
      {
        this.id = id;
        this.ix = index;
        this.ecc = ecc;
        this.coordinateSystem = coordinateSystem;
        this.hingeLocation = hingeLocation;
      }

      /// <summary>
      /// Současná Global eccentricity
      /// </summary>
      public double[] GetGlobalEcc(double[] member_rotation_matrix)
      {
        // Unless a local eccentricity is transformed below, this is the stored array itself, so
        // writing into the result changes this instance.
        double[] ret = ecc;
        // Original, OnEccentricity and None all convert a local eccentricity.
        if (hingeLocation == HingeLocation.OnEccentricity || hingeLocation == HingeLocation.None || hingeLocation == HingeLocation.Original)
        {
          if (coordinateSystem == CoordinateSystem.Local)
          {
            //Transformace z OriginalCoordinates do GlobalCoordinates
            double[] org_dif_vector = new double[] { ecc[0], ecc[2], ecc[1] };
            // The y and z components are swapped before the rotation and swapped back after it.
            // For example, ecc {1, 2, 3} enters the matrix as {1, 3, 2}, and a result {a, b, c}
            // comes back as {a, c, b}.
            SolverMc.Functions.TryMatrixTransformation(member_rotation_matrix, out double[] m);
            double[] dif_vector = SolverMc.Functions.MatrixXVector(m, org_dif_vector);
            ret = new double[3] { dif_vector[0], dif_vector[2], dif_vector[1] }; // Původní implementace otočené v rovině ITB
          }
        }

        return ret;
      }


      /// <summary>
      /// KOALA: HINGE FROM ECCENTRICITY parameter
      /// jako výchozí pro part nastavuje HingeLocation.OnEccentricity
      /// </summary>
      public static HingeLocation GetHingeLocation(member_eccentricity_local me) { return (me.member_hinge_eccentricitySpecified && me.member_hinge_eccentricity) ? HingeLocation.OnEccentricity : HingeLocation.Original; }
      public static HingeLocation GetHingeLocation(member_eccentricity_global me) { return (me.member_hinge_eccentricitySpecified && me.member_hinge_eccentricity) ? HingeLocation.OnEccentricity : HingeLocation.Original; }
      public void SetHingeLocation(HingeLocation hingeLocation) { this.hingeLocation = hingeLocation; }

      /// <summary>
      /// Vytvoří klon, kterému změní jeho hodnotu ecc na interpolovanou hodnotu mezi this a secondEcc
      /// </summary>
      public MemberEccentricity CloneAndInterpolate(double[] secondEcc, double dist)
      {
        // Only ecc is reassigned, and only on the clone; this instance keeps its values.
        MemberEccentricity interpolacni_ecc = DeepClone(this);
        interpolacni_ecc.ecc = SolverMc.Functions.LinearInterpolation(ecc, secondEcc, dist);

        return interpolacni_ecc;
      }
    }
    /// <summary>
    /// Class obsahující part eccentricities
    /// </summary>
    [Serializable()]
    public class MemberPartEccentricity
    {
      /// <summary>
      /// NaN marks a distance that is not set yet; both constructors overwrite it.
      /// </summary>
      public double start_distance { get; private set; } = double.NaN;
      public double end_distance { get; private set; } = double.NaN;

      /// <summary>
      /// Určuje excentricitu na počáteční části
      /// </summary>
      public MemberEccentricity start_ecc { get; private set; }
      /// <summary>
      /// Určuje excentricitu na koncové části
      /// </summary>
      public MemberEccentricity end_ecc { get; private set; }

      public MemberPartEccentricity(part_eccentricity part, MemberEccentricity.CoordinateSystem coordinateSystem)
      {
        start_distance = part.distance_start;
        end_distance = part.distance_end;

        // Parts read from input get id 0, index -1 and HingeLocation.None. The hinge location can
        // be changed later through SetStartEccHingeLocation and SetEndEccHingeLocation.
        start_ecc = new MemberEccentricity(0, -1, new double[] { part.x_0, part.y_0, part.z_0 }, coordinateSystem, MemberEccentricity.HingeLocation.None);
        end_ecc = new MemberEccentricity(0, -1, new double[] { part.x_1, part.y_1, part.z_1 }, coordinateSystem,MemberEccentricity.HingeLocation.None);
      }

      public MemberPartEccentricity(double start_distance, double end_distance, MemberEccentricity start_ecc, MemberEccentricity end_ecc)
      {
        this.start_distance = start_distance;
        this.end_distance = end_distance;
        this.start_ecc = start_ecc;
        this.end_ecc = end_ecc;
      }
      public void SetStartEcc(MemberEccentricity start_ecc) { this.start_ecc = start_ecc; }
      public void SetEndEcc(MemberEccentricity end_ecc) { this.end_ecc = end_ecc; }
      public void SetStartEccHingeLocation(MemberEccentricity.HingeLocation hingeLocation) { start_ecc.SetHingeLocation(hingeLocation); }
      public void SetEndEccHingeLocation(MemberEccentricity.HingeLocation hingeLocation) { end_ecc.SetHingeLocation(hingeLocation); }

      /// <summary>
      /// Vypočítá lineární interpolaci eccentricity mezi pos_start a pos_end podle intervalu start a end distance v mpe.
      /// </summary>
      /// <param name="mPartE">Part eccentricity členu.</param>
      /// <param name="pos_start">Počáteční vzdálenost na členu pro úpravu intervalu.</param>
      /// <param name="pos_end">Koncová vzdálenost na členu pro úpravu intervalu.</param>
      public static bool TryCalcLinearInterpolationOfPartEccentricity(MemberPartEccentricity mPartE, double pos_start, double pos_end, out MemberPartEccentricity partEcc)
      {
        bool ret = false;
        partEcc = null;
        if (mPartE != null)
        {
          double[] eccs = null;
          double[] ecce = null;

          double m_start = mPartE.start_distance;
          double m_end = mPartE.end_distance;

          // Returns false when the part or the requested interval has zero or negative length.
          if (m_end > m_start && pos_end > pos_start)
          {
            // These are the requested positions as ratios of the part length. A part at 0.2–0.6
            // with a request of 0.3–0.5 gives 0.25 and 0.75. A request reaching beyond the part
            // gives ratios outside 0..1.
            double ecc_start = (pos_start - m_start) / (m_end - m_start);
            double ecc_end = (pos_end - m_start) / (m_end - m_start);

            //Kontrola zda existují ecc a zda mají odpovídající dávku
            MemberEccentricity s_ecc = null;
            MemberEccentricity e_ecc = null;
            // Local is only a starting value; it is overwritten from any eccentricity present. A
            // part whose two eccentricities use different coordinate systems is not interpolated,
            // and the method returns false.
            MemberEccentricity.CoordinateSystem start_axis= MemberEccentricity.CoordinateSystem.Local;
            MemberEccentricity.CoordinateSystem end_axis= MemberEccentricity.CoordinateSystem.Local;
            //Najdu zda part eccentricity nejsou na změně intervalu - pokud vrátím null pak je nenašel.
            if (mPartE.start_ecc == null || mPartE.end_ecc == null || mPartE.start_ecc.coordinateSystem == mPartE.end_ecc.coordinateSystem)
            {
              // With both eccentricities null the result is still true, and the new part carries
              // null at both ends.
              if (mPartE.start_ecc != null || mPartE.end_ecc != null)
              {

                if (mPartE.start_ecc != null)
                {
                  start_axis = mPartE.start_ecc.coordinateSystem;
                  eccs = mPartE.start_ecc.ecc;
                  // An end that falls exactly on the part's own boundary reuses that eccentricity
                  // object and keeps its hinge location. A newly interpolated end gets
                  // HingeLocation.None.
                  if (mPartE.start_distance == pos_start) s_ecc = mPartE.start_ecc;
                }
                if (mPartE.end_ecc != null)
                {
                  end_axis = mPartE.end_ecc.coordinateSystem;
                  ecce = mPartE.end_ecc.ecc;
                  if (mPartE.end_distance == pos_end) e_ecc = mPartE.end_ecc;
                }


                // A missing end takes the coordinate system of the one that is present.
                if (mPartE.start_ecc == null)
                  start_axis = end_axis;
                if (mPartE.end_ecc == null)
                  end_axis = start_axis;


                //pokud vypadne null, dopočítá se startovní lineární interpolace
                if (s_ecc == null)
                {
                  s_ecc = new MemberEccentricity(0, -1, SolverMc.Functions.CalcLinearInterpolation(eccs, ecce, ecc_start), start_axis, MemberEccentricity.HingeLocation.None);
                }

                //pokud vypadne null, dopočítá se koncová lineární interpolace
                if (e_ecc == null)
                {
                  e_ecc = new MemberEccentricity(0, -1, SolverMc.Functions.CalcLinearInterpolation(eccs, ecce, ecc_end), end_axis, MemberEccentricity.HingeLocation.None);
                }
              }
              partEcc = new MemberPartEccentricity(pos_start, pos_end, s_ecc, e_ecc);
              ret = true;
            }
          }

        }

        return ret;
      }
    }

    [Serializable()]
    public class SurfaceEccentricity
    {
      public int id { get; private set; }
      public int ix { get; private set; }

      public double z { get; private set; }
      public SurfaceEccentricity(int id, int index, double z)
      {
        this.id = id;
        this.ix = index;
        this.z = z;
      }
    }

  }
}
