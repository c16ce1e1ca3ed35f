/*
 * Holds the solver's data for one-dimensional members and their parts. A Member is built from an
 * XML member record, and its parts list, code, sub-rotations and pile data are filled in later
 * through setters; parts must be set before SectionsInterpolation or either ApplyModification
 * runs, since all of them index into it. Several methods switch on the member's runtime subtype
 * (beam, truss, cable, spring) to route nonlinearity and subsoil calls, or to turn the member into
 * a beam. MemberPart describes one stretch of a member, and its static helper links neighbouring
 * parts through shared nodes and passes their positions to the mesh refinement settings. Tendon
 * turns XML line-connection records into (type, value) pairs and formats those pairs as text.
 */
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
  public partial class VelkaData
  {
    [Serializable()]
    public class Member
    {
      /// <summary>
      /// Označuje členy, které byly deaktivovány. Nemají se zobrazit a nemají se do solver přenést.
      /// </summary>
      public bool deactivated = false;

      public int id { get; private set; }
      public int ix { get; private set; }
      public Line line { get; private set; }
      public Rotation1d rotation { get; private set; }
      public List<(int macro, int ruber, Rotation1d)> sub_rotations { get; private set; }
      public List<MemberPart> parts { get; private set; }
      public StructureModification.MemberModification.Code code { get; private set; }
      public List<(Tendon tendon, int member_id, int dimension)> is_tendon { get; set; }

      //Expected ruber indexes from macro
      public (double diameter, int angles_count, int line, List<int> pile_beams)? pile { get; private set; }
      public int? pile_master { get; set; }

      public Member(member_base MB, VelkaData VD, int index)
      {
        // The checked casts throw OverflowException when the XML id or line reference does not fit
        // in an int, so an out-of-range value can never wrap silently to a different id.
        this.id = checked((int)MB.id);
        this.ix = index;
        this.line = VD.GetLineById(checked((int)MB.line));
        this.rotation = AddRotation1d(MB.rotation_angle, null, MB.rotation_help_node, null, MB.axis_vectors, MB.axis_z_direction);
      }

      /// <summary>
      /// konstruktor pro Deep Copy
      /// </summary>
      /// <param name="org"></param>
      public Member(Member org)
      {
        // Only the members assigned below are taken from org; deactivated, is_tendon, pile and
        // pile_master keep their initial values on the new instance.
        id = org.id;
        ix = org.ix;
        line = org.line;
        rotation = org.rotation;
        sub_rotations = org.sub_rotations;
        parts = org.parts;
        code = org.code;
      }

      public int GetId() { return id; } //Pro define access modifierů sem

      public void SetParts(List<MemberPart> parts) { this.parts = parts; }
      public void SetCode(StructureModification.MemberModification.Code code) { this.code = code; }
      public void SetSubRotations(List<(int macro, int ruber, Rotation1d)> sub_rotations) { this.sub_rotations = sub_rotations; }
      public void SetPile((double diameter, int angles_count, int line, List<int> pile_beams) pile) { this.pile = pile; }
      public void SetIsTendon(List<(Tendon tendon, int member_id, int dimension)> is_tendon) { this.is_tendon = is_tendon; }

      /// <summary>
      /// Splits each qualifying part into one sub-part per mesh segment between its end nodes, so
      /// that a geometry section that changes along the part becomes a chain of constant sections.
      /// It depends on the mesh already holding nodes on this member's line, and it throws if a
      /// node or a section interpolation cannot be found.
      /// </summary>
      public void SectionsInterpolation(Sections sections, Mesh mesh)
      {
        //vyřeš si kterém částem členu přiřadím geometrickou interpolaci
        for (int i = 0; i < parts.Count; i++)
        {
          // A part qualifies only when both ends carry sections with different ids, both are
          // Section_geometry, and SimilarGeometry accepts the pair; every other part stays
          // unchanged.
          if (parts[i].start_section != null && parts[i].end_section != null)
            if (parts[i].start_section.id != parts[i].end_section.id)
              if (parts[i].start_section is Section_geometry)
                if (parts[i].end_section is Section_geometry)
                {
                  Section_geometry start_section = parts[i].start_section as Section_geometry;
                  Section_geometry end_section = parts[i].end_section as Section_geometry;
                  //v případě že je to stejný geometrický typ a start_section.id != end_section.id a 
                  if (Section_geometry.SimilarGeometry(start_section, end_section))
                  {

                    int start_n = parts[i].start_node;
                    int end_n = parts[i].end_node;
                    // A node number below 1 means the part end has no node yet, so the closest
                    // mesh node at the part's start or end distance, read as a percentage of the
                    // member, is used instead.
                    if (start_n < 1) if (!mesh.GetClosestNodeOnMemberLine(id, parts[i].start_distance, distance_type.Percentage, out start_n)) throw new Exception(string.Format("Unable to define part start location at member {0}!", id));
                    if (end_n < 1) if (!mesh.GetClosestNodeOnMemberLine(id, parts[i].end_distance, distance_type.Percentage, out end_n)) throw new Exception(string.Format("Unable to define part end location at member {0}!", id));


                    // This builds the ordered node chain start, intermediates, end, so that
                    // consecutive entries bound one segment and ns_dist ends up with one entry
                    // fewer than the chain.
                    List<int> ns_on_member = new List<int> { start_n };
                    if (!mesh.GetNodesOn1dMacroBetweenNodes(id, start_n, end_n, out List<int> intermn)) throw new Exception(string.Format("Unable to find intermidiate nodes in part on member {0}!", id));
                    ns_on_member.AddRange(intermn);
                    ns_on_member.Add(end_n);

                    //vypočítat všechny intermediate nody a jejich vzdálenosti
                    List<double> ns_dist = new List<double>();
                    for (int j = 1; j < ns_on_member.Count; j++)
                    {
                      ns_dist.Add(mesh.CalcDistance(ns_on_member[j - 1], ns_on_member[j], true, null));
                    }





                    // d is the total length along the chain and s accumulates the length covered
                    // so far, so both pos and s/d run from 0 to 1 over the part.
                    double d = ns_dist.Sum();
                    double s_dist = parts[i].start_distance;
                    double s = 0;

                    List<MemberPart> toAdd = new List<MemberPart>();

                    for (int j = 0; j < ns_dist.Count; j++)
                    {
                      // pos is the segment midpoint as a fraction of the chain; with segment
                      // lengths 2, 3 and 5 (d = 10) pos comes out as 0.1, 0.35 and 0.75, while s/d
                      // after each segment is 0.2, 0.5 and 1.0.
                      double pos = (s + (ns_dist[j] * 0.5)) / d;
                      s += ns_dist[j];
                      // The sub-part's end distance is derived from the part's start and end
                      // distance and the covered fraction s/d, and it becomes the next sub-part's
                      // start distance.
                      double e_dist = SolverMc.Functions.LinearInterpolation(parts[i].start_distance, parts[i].end_distance, 0, s / d);

                      MemberSection s_o_m;
                      if (!sections.TryCreateSectionInterpolation(start_section, end_section, pos, out s_o_m)) 
                      {
                        throw new Exception(string.Format("Unable to interpolate geometry section in part on member {0}!", id));
                      }
                      (MemberEccentricity start, MemberEccentricity end) = (parts[i].start_ecc == null && parts[i].end_ecc == null) ? (start: null, end: null) : (parts[i].start_ecc, parts[i].end_ecc);


                      // Each sub-part uses the section interpolated at its midpoint at both ends,
                      // spans mesh nodes j and j+1, and keeps the original part's start and end
                      // eccentricity objects.
                      toAdd.Add(new MemberPart(-1, s_dist, e_dist, s_o_m, s_o_m, ns_on_member[j], ns_on_member[j + 1], start, end));

                      s_dist = e_dist;
                    }

                    //odstranit aktuální část a přidat interpolované od aktuálního indexu.
                    if (toAdd.Count > 0)
                    {
                      // The sub-parts take the original part's place in order. Because each of
                      // them has one section at both ends, the following iterations pass over them
                      // without splitting again.
                      parts.RemoveAt(i);
                      parts.InsertRange(i, toAdd);
                    }
                  }
                }
        }
      }


      /// <summary>
      /// With preCalcOfGeometrySectionsModification set, ModifySection runs only on
      /// Section_geometry ends and nothing is written back to the parts. Otherwise every end is
      /// modified and the result replaces the part's section.
      /// </summary>
      public void ApplyModification(Sections.ModCreatedMemberSecsKey m, Sections sections, bool preCalcOfGeometrySectionsModification = false, Materials materials = null)
      {
        if (m != null)
        {
          // The part count is read once, as this method only replaces sections and never adds or
          // removes parts.
          int c = parts.Count;
          for (int j = 0; j < c; j++)
          {
            // The start section is captured before it is replaced, so the end can still be
            // compared against the object the two ends originally shared.
            MemberSection org_start = parts[j].start_section;
            if ((!preCalcOfGeometrySectionsModification) || (parts[j].start_section is Section_geometry))
            {
              MemberSection s = sections.ModifySection(m, parts[j].start_section, preCalcOfGeometrySectionsModification, materials);
              if (!preCalcOfGeometrySectionsModification)
                parts[j].SetStartSection(s);
            }
            if ((!preCalcOfGeometrySectionsModification) || (parts[j].end_section is Section_geometry))
            {
              // An end holding the start's section (a spring, modified in place) is modified once.
              MemberSection s = ReferenceEquals(parts[j].end_section, org_start) ? parts[j].start_section : sections.ModifySection(m, parts[j].end_section, preCalcOfGeometrySectionsModification, materials);
              if(!preCalcOfGeometrySectionsModification)
                parts[j].SetEndSection(s);
            }
          }
        }
      }

      /// <summary>
      /// Every part gets the section with id new_section at both ends, looked up once per end; a
      /// null modification leaves the member unchanged.
      /// </summary>
      public void ApplyModification(StructureModification.MemberModificationSectionSwap m, Sections sections)
      {
        if (m != null)
        { 
          int c = parts.Count;
          for (int j = 0; j < c; j++)
          {
            parts[j].SetStartSection(sections.GetMemberSectionById(m.new_section));
            parts[j].SetEndSection(sections.GetMemberSectionById(m.new_section));
          }
        }
      }

      /// <summary>
      /// Beams, trusses and cables receive the nonlinearity through their own method, a spring
      /// throws because it cannot take one, and any other subtype throws as unknown.
      /// </summary>
      public virtual void SetNonlinearity(MemberNonlinearity nonlinearity)
      {
        switch (this)
        {
          case Member_beam b:
            b.SetNonlinearity(nonlinearity);
            break;
          case Member_TrussN m:
            m.SetNonlinearity(nonlinearity);
            break;
          case Member_Cable c:
            c.SetNonlinearity(nonlinearity);
            break;
          case Member_Spring s:
            throw new Exception("Nonlinearity \"" + nonlinearity.GetType() + "\" in member id = \"" + id + "\" cannot be set.");
          default:
            throw new Exception("Unknown beam type \"" + this.GetType() + "\" in member id = \"" + id + "\".");
        }
      }

      /// <summary>
      /// Unlike the other switches here there is no default case, so springs and any unlisted
      /// subtype return null instead of throwing.
      /// </summary>
      public MemberNonlinearity GetNonlinearity()
      {
        MemberNonlinearity ret = null;
        switch (this)
        {
          case Member_beam b:
            ret = b.nonlinearity;
            break;
          case Member_TrussN m:
            ret = m.nonlinearity;
            break;
          case Member_Cable c:
            ret = c.nonlinearity;
            break;
        }

        return ret;
      }

      /// <summary>
      /// Cables are accepted and left as they are, while beams, trusses and springs clear their
      /// nonlinearity themselves.
      /// </summary>
      public virtual void DeactivateNonlinearity()
      {
        switch (this)
        {
          case Member_beam b:
            b.DeactivateNonlinearity();
            break;
          case Member_TrussN m:
            m.DeactivateNonlinearity();
            break;
          case Member_Cable _:
            break;
          case Member_Spring s:
            s.DeactivateNonlinearity();
            break;
          default:
            throw new Exception("Unknown beam type \"" + this.GetType() + "\" in member id = \"" + id + "\".");
        }
      }

      /// <summary>
      /// The result can be a new Member_beam, so the caller must use the returned object in place
      /// of this one. A beam comes back unchanged and a cable is always converted; a truss or a
      /// spring is kept only when only_nonlinear_types is true and is converted to a beam
      /// otherwise.
      /// </summary>
      public Member DeactivateTypes(bool only_nonlinear_types)
      {
        switch (this)
        {
          case Member_beam b:
            return b;
          case Member_TrussN m:
            if (only_nonlinear_types) return m;
            else return new Member_beam(m);
          case Member_Cable c:
            return new Member_beam(c); //Cable není hraniční typ!
          case Member_Spring s:
            if (only_nonlinear_types) return s;
            else return new Member_beam(s);
          default:
            throw new Exception("Unknown beam type \"" + this.GetType() + "\" in member id = \"" + id + "\".");
        }
      }
      /// <summary>
      /// Only beams carry subsoil; trusses, cables and springs are accepted silently.
      /// </summary>
      public virtual void DeactivateSubsoil()
      {
        switch (this)
        {
          case Member_beam b:
            b.DeactivateSubsoil();
            break;

          case Member_TrussN _:
            break;

          case Member_Cable _:
            break;

          case Member_Spring _:
            break;

          default:
            throw new Exception("Unknown beam type \"" + this.GetType() + "\" in member id = \"" + id + "\".");
        }
      }

      /// <summary>
      /// Subsoil is stored only on beams; any other known subtype ignores the call instead of
      /// failing.
      /// </summary>
      public virtual void SetSubsoil(MemberSubsoil subsoil)
      {
        switch (this)
        {
          case Member_beam b:
            b.SetSubsoil(subsoil);
            break;

          case Member_TrussN _:
            break;

          case Member_Cable _:
            break;

          case Member_Spring _:
            break;

          default:
            throw new Exception("Unknown beam type \"" + this.GetType() + "\" in member id = \"" + id + "\".");
        }
      }

      /// <summary>
      /// Non-beam subtypes report no subsoil (null), and only an unknown subtype throws.
      /// </summary>
      public virtual MemberSubsoil GetSubsoil()
      {
        MemberSubsoil ret;
        switch (this)
        {
          case Member_beam b:
            ret = b.GetSubsoil();
            break;

          case Member_TrussN _:
            ret = null;
            break;

          case Member_Cable _:
            ret = null;
            break;

          case Member_Spring _:
            ret = null;
            break;

          default:
            throw new Exception("Unknown beam type \"" + this.GetType() + "\" in member id = \"" + id + "\".");
        }

        return ret;
      }

      /// <summary>
      /// Pairs a macro number with a connection (type, value) for each of start, end and along; the
      /// value's meaning depends on the type, such as a node number for SNAP or a position for LOC.
      /// </summary>
      [Serializable()]
      public struct Tendon
      {
        public int macro { get; private set; }
        public (pripojeni cil_type, double cil) start { get; }
        public (pripojeni cil_type, double cil) end { get; }
        public (pripojeni cil_type, double cil) along { get; }

        public Tendon(int macro, (pripojeni cil_type, double cil) start, (pripojeni cil_type, double cil) end, (pripojeni cil_type, double cil) along)
        {
          this.macro = macro;
          this.start = start;
          this.end = end;
          this.along = along;
        }

        /// <summary>
        /// Produces the connection text: SNAP writes its value as an integer and LOC writes it with
        /// default double formatting, while PERP and REL write no value. CONT has no case here, so
        /// it ends in the default branch and throws.
        /// </summary>
        public static string GetGeoString((pripojeni cil_type, double cil) pripojeni)
        {
          string ret;
          switch (pripojeni.cil_type)
          {
            case Tendon.pripojeni.SNAP:
              // Convert.ToInt32 rounds the stored double to the nearest integer, so a node value
              // stored as 7.0 is written as "SNAP 7".
              ret = String.Format("SNAP {0}", System.Convert.ToInt32(pripojeni.cil));
              break;

            case Tendon.pripojeni.LOC:
              ret = String.Format("LOC {0}", pripojeni.cil);
              break;

            case Tendon.pripojeni.PERP:
              ret = "PERP";
              break;

            case Tendon.pripojeni.REL:
              ret = "REL";
              break;

            default:
              throw new Exception("Unsupported type of tendon connection " + JsonConvert.SerializeObject(pripojeni, Formatting.None) + "!");
          }

          return ret;
        }

        /// <summary>
        /// Turns an XML end-connection record into a pair: a perpendicular end gives PERP with 0, a
        /// position gives LOC with that position, a node gives SNAP with the node number stored as
        /// a double, and a continuation gives CONT with its entity.
        /// </summary>
        public static (pripojeni cil_type, double cil) ConvertPripojeni(integrate_line_to_line_ends_base pripojeni)
        {
          switch (pripojeni)
          {
            case integrate_line_perpendicular _:
              return (Tendon.pripojeni.PERP, 0);

            case integrate_line_position geo_pos:
              return (Tendon.pripojeni.LOC, geo_pos.position);

            case integrate_line_node geo_node:
              return (Tendon.pripojeni.SNAP, geo_node.node);

            case integrate_line_continue geo_cont:
              return (Tendon.pripojeni.CONT, geo_cont.entity);

            default:
              throw new Exception("Unknown type of tendon connection: " + JsonConvert.SerializeObject(pripojeni, Formatting.None) + ".");
          }
        }

        /// <summary>
        /// Along-line connections allow only PERP and REL, both with value 0; any other record type
        /// throws, and its content is serialized into the message.
        /// </summary>
        public static (pripojeni cil_type, double cil) ConvertPripojeni(integrate_line_to_line_along_base pripojeni)
        {
          switch (pripojeni)
          {
            case along_line_perpendicular _:
              return (Tendon.pripojeni.PERP, 0);

            case along_line_relative _:
              return (Tendon.pripojeni.REL, 0);

            default:
              throw new Exception("Unknown type of tendon connection: " + JsonConvert.SerializeObject(pripojeni, Formatting.None) + ".");
          }
        }

        public enum pripojeni
        {
          SNAP,
          LOC,
          PERP,
          REL,
          CONT
        }
      }
    }

    [Serializable()]
    public partial class MemberPart
    {
      public int id { get; private set; }
      public double start_distance { get; private set; }
      public double end_distance { get; private set; }
      public MemberSection start_section { get; private set; }
      public MemberSection end_section { get; private set; }
      /// <summary>
      /// A node value below 1 marks a part end that has no mesh node yet; CreatePartsMeshRefinement
      /// and SectionsInterpolation both test for this.
      /// </summary>
      public int start_node { get; private set; }
      public int end_node { get; private set; }
      public MemberEccentricity start_ecc { get; private set; }
      public MemberEccentricity end_ecc { get; private set; }
      public Rotation1d rotation { get; private set; }

      public MemberPart(int id,
        double start_distance, double end_distance,
        MemberSection start_section, MemberSection end_section,
        int start_node, int end_node,
        MemberEccentricity start_ecc, MemberEccentricity end_ecc)
      {
        this.id = id;
        this.start_distance = start_distance;
        this.end_distance = end_distance;
        this.start_section = start_section;
        this.end_section = end_section;
        this.start_node = start_node;
        this.end_node = end_node;
        this.start_ecc = start_ecc;
        this.end_ecc = end_ecc;
      }

      public void SetStartNode(int n) { start_node = n; }
      public void SetEndNode(int n) { end_node = n; }
      public void SetStartSection(MemberSection s) { start_section = s; }
      public void SetEndSection(MemberSection s) { end_section = s; }

      /// <summary>
      /// Aktualizuje parts a převede je do refinement a doplní do parts not-null NODE uzly
      /// </summary>
      /// <param name="vd">Velká data.</param>
      /// <param name="member_id">Member ID.</param>
      /// <param name="parts">Parts na memberu.</param>
      /// <param name="warpingSupports">Rozšíření meshe v místech podpor</param>
      public static bool CreatePartsMeshRefinement(VelkaData vd, int member_id, List<MemberPart> parts, List<MemberWarpingSupport> warpingSupports = null)
      {
        // Returns true only when refinement settings exist. Nodes created and assigned at inner
        // part boundaries stay in place even when it then returns false.
        bool ret = false;
        if (vd != null)
          if (vd.nodes != null)
          {
            List<int> nodes = new List<int>();
            List<double> dlist = new List<double>();
            // Only the boundaries between neighbouring parts are visited, so three parts give two
            // entries in nodes and dlist and an empty list gives none.
            int imax = parts.Count - 1;
            for (int i = 0; i < imax; i++)
            {
              //vytvoření prutů
              if (parts[i].end_node < 1)
              {
                // When neither side of a boundary has a node, one new node is created and given to
                // both parts. When only the next part has one, that node is reused as this part's
                // end.
                if (parts[i + 1].start_node < 1)//vytvořím si nový node
                {
                  int n = vd.nodes.AddAndGetNode(ref vd).id;
                  nodes.Add(n);
                  parts[i + 1].SetStartNode(n);
                  parts[i].SetEndNode(n);
                }
                else
                {
                  int n = parts[i + 1].start_node;
                  nodes.Add(n);
                  parts[i].SetEndNode(n);
                }
              }
              else
              {
                // When this part already has an end node it is recorded as it is; the next part's
                // start node is not updated here.
                int n = parts[i].end_node;
                nodes.Add(n);
                parts[i].SetEndNode(n);
              }

              // Each boundary is recorded at the end distance of the part before it, in the same
              // order as nodes.
              dlist.Add(parts[i].end_distance);

            }


            if (vd.meshSettings != null && vd.meshSettings.refinement != null)
            {
              if (warpingSupports != null)
                if (warpingSupports.Count > 0)
                {

                  // A SortedDictionary keyed by distance merges boundary and support positions in
                  // ascending order. Add throws if two boundaries share the same end distance.
                  SortedDictionary<double, int> positions = new SortedDictionary<double, int>();
                  for (int i = 0; i < dlist.Count; i++)
                  {
                    positions.Add(dlist[i], nodes[i]);
                  }

                  //vypočítat nody na vlivy na vzepětí lomu a dodat jejich nodu.
                  for (int i = 0; i < warpingSupports.Count; i++)
                  {
                    // Supports at distance 0 or 1 are skipped, and only supports strictly inside
                    // the member can add a refinement point.
                    if (warpingSupports[i].distance != 0 && warpingSupports[i].distance != 1)//data z plug-in Screen_Warping_Support
                    {
                      // A support that matches a boundary distance exactly takes that boundary's
                      // node. Any other support distance is inserted with node 0, which later
                      // becomes a null entry.
                      if (positions.TryGetValue(warpingSupports[i].distance, out int n))
                      {
                        warpingSupports[i].SetNode(n);
                      }
                      else
                      {
                        positions.Add(warpingSupports[i].distance, 0);
                      }
                    }

                  }

                  dlist = positions.Keys.ToList();
                  nodes = positions.Values.ToList();

                }



              // With boundaries at 0.3 (node 12) and 0.7 (node 15) and supports at 0.5 and 0.7,
              // the refinement gets distances [0.3, 0.5, 0.7] with nodes [12, null, 15], and the
              // 0.7 support is given node 15.
              vd.meshSettings.refinement.AddMemberRefinement(member_id, nodes.Select(x => x < 1 ? (int?)null : (int?)x).ToList(), dlist, distance_type.Percentage);
              ret = true;
            }

          }
        return ret;
      }

    }









  }
}
