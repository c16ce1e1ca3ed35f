/*
 * Builds or refreshes model cross-sections from pointers to source cross-section records, with one
 * converter per shape kind. Each converter casts the pointer to its shape's record type and reads
 * the shape values. It then creates a section through the factory when none is given, or updates
 * the given section in place when its runtime type matches exactly. Otherwise it removes the given
 * section from the structural model's cross-section container and creates a replacement.
 * SetCharacteristicsFromSource separately copies section properties such as area and moments onto
 * a target section, and the instance holds the nonconformity issue list and a
 * NonConformityImportItems object from construction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using ElroLia;
using ElroLia.Geometry.LinearAlg;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Characteristics;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.StructuralElements.StructuralMember;
using SyneLin.OpenModel.Geometry;

internal partial class AxisCssToIdeaCssConverter
{
    /// <summary>
    /// Stores the caller's list reference, so issues added through it are seen by the caller.
    /// </summary>
    public AxisCssToIdeaCssConverter(IList<INonConformityIssue> nc) {
       noncIssues = nc;
       nonConfItems = new NonConformityImportItems();
    }

    private IList<INonConformityIssue> noncIssues;
    private NonConformityImportItems nonConfItems;

    private unsafe ICrossSection ConvertCircularCss(IStructuralModel structuralModel, ICssFactory cssFactory,
      ICrossSection ideaCss, IMaterial material, IElroLiaCrossSection* avmCss, int it, ref Guid nonconfGuid) {
      double r = ((IElroLiaCrossSectionCircular*)avmCss)->D;

      if (ideaCss == null)
        ideaCss = cssFactory.CreateShapeO(r, material, it);
      else {
        // The check is an exact runtime type match, so a section of any other type, derived types
        // included, is removed from the container by its Id and rebuilt. The D field read above is
        // passed unchanged as the size argument to both CreateShapeO and UpdateShapeO.
        if (ideaCss.GetType() == typeof(CrossSection))
          cssFactory.UpdateShapeO(ideaCss, r, material);
        else {
          RemoveCrossSectionFromSMContainer(structuralModel, ideaCss);
          ideaCss = cssFactory.CreateShapeO(r, material, it);
        }
      }
      // GC.KeepAlive keeps this instance reachable until this point, after the pointer reads.
      GC.KeepAlive(this);
      return ideaCss;
    }

    private unsafe ICrossSection ConvertRectangularCss(IStructuralModel structuralModel, ICssFactory cssFactory,
      ICrossSection ideaCss, IMaterial material, IElroLiaCrossSection* avmCss, int it, ref Guid nonconfGuid) {
      double Height, Width;
      double alpha = ((IElroLiaCrossSectionRectangular*)avmCss)->Alpha;
      GC.KeepAlive(this);

      // An absolute Alpha above 0.01 leaves the rectangle path. For example, Alpha 0.02 goes to
      // ResolveGeneralCrossSection with false and H and W are never read, while 0.005 is treated
      // as zero and gives a plain rectangle.
      if (Math.Abs(alpha) > 0.01) {
        return ResolveGeneralCrossSection(structuralModel, cssFactory, ideaCss, material, avmCss, it, false, ref nonconfGuid);
      }

      Height = ((IElroLiaCrossSectionRectangular*)avmCss)->H;
      Width = ((IElroLiaCrossSectionRectangular*)avmCss)->W;

      if (ideaCss == null) {
        ideaCss = cssFactory.CreateRectangle(Width, Height, material, it);
      } else {
        if (ideaCss.GetType() == typeof(CrossSection))
          cssFactory.UpdateRectangle(ideaCss, Width, Height, material);
        else {
          RemoveCrossSectionFromSMContainer(structuralModel, ideaCss);
          ideaCss = cssFactory.CreateRectangle(Width, Height, material, it);
        }
      }
      GC.KeepAlive(this);
      return ideaCss;
    }

    private unsafe ICrossSection ConvertPair2UoCss(IStructuralModel structuralModel, ICrossSection ideaCss,
      ICssFactory cssFactory, IMaterial material, IElroLiaCrossSection* avmCss, int it, ref Guid nonconfGuid) {
      double Width, d, b1, b2;

      double height = ((IElroLiaCrossSection2Uo*)avmCss)->H;
      Width = ((IElroLiaCrossSection2Uo*)avmCss)->W;
      b2 = ((IElroLiaCrossSection2Uo*)avmCss)->W2;
      b1 = ((IElroLiaCrossSection2Uo*)avmCss)->W1;
      // d is floored at 0.0001, so a zero or negative d from the source reaches the factory as
      // 0.0001. W, W1, W2, H and T pass through as read.
      d = Math.Max(((IElroLiaCrossSection2Uo*)avmCss)->d, 0.0001);
      double t1 = ((IElroLiaCrossSection2Uo*)avmCss)->T;

      double alpha = ((IElroLiaCrossSection2Uo*)avmCss)->Alpha;
      GC.KeepAlive(this);
      // Unlike the rectangular converter, a non-negligible Alpha gives null and creates no
      // section, so callers must handle a null result.
      if (Math.Abs(alpha) > 0.01) {
        GC.KeepAlive(this);
        return null;
      }

      if (ideaCss == null) {
        ideaCss = cssFactory.Create2UoSection(material, Width, height, b1, b2, d, 0.0001, 0, t1, it);
      } else {
        // Only an exact CrossSection2Uo is updated in place. The update passes the same constants
        // 0.0001 and 0 as creation, but not it.
        if (ideaCss.GetType() == typeof(CrossSection2Uo))
          cssFactory.Update2UoSectionInstance(ideaCss, material, Width, height, b1, b2, d, 0.0001, 0, t1);
        else {
          RemoveCrossSectionFromSMContainer(structuralModel, ideaCss);
          ideaCss = cssFactory.Create2UoSection(material, Width, height, b1, b2, d, 0.0001, 0, t1, it);
        }
      }
      GC.KeepAlive(this);
      return ideaCss;
    }

    private unsafe ICrossSection ConvertPair2LtCss(IStructuralModel structuralModel, ICrossSection ideaCss, ICssFactory cssFactory, IMaterial material, IElroLiaCrossSection* avmCss, int it, ref Guid nonconfGuid) {
      double Length1, Length2, d, b;

      double height = ((IElroLiaCrossSection2Lt*)avmCss)->H;
      Length2 = ((IElroLiaCrossSection2Lt*)avmCss)->L2;
      Length1 = ((IElroLiaCrossSection2Lt*)avmCss)->L1;
      // Both d and T are floored at 0.0001 here, whereas the 2Uo converter passes T as read.
      d = Math.Max(((IElroLiaCrossSection2Lt*)avmCss)->d, 0.0001);
      double t = Math.Max(((IElroLiaCrossSection2Lt*)avmCss)->T, 0.0001);
      b = ((IElroLiaCrossSection2Lt*)avmCss)->Rotation;

      double alpha = ((IElroLiaCrossSection2Lt*)avmCss)->Alpha;
      GC.KeepAlive(this);
      if (Math.Abs(alpha) > 0.01) {
        GC.KeepAlive(this);
        return null;
      }

      if (ideaCss == null) {
        // Creation derives two flags: p is true when it is nonzero, and pb is true when Rotation
        // is nonzero. For example, it 0 with Rotation 1.5 gives p false and pb true. The update
        // path instead passes false and the raw Rotation value.
        byte p = (byte)((it == 0) ? 0 : 1);
        byte pb = (byte)((b != 0) ? 1 : 0);
        ideaCss = cssFactory.Create2LtSection(material, Length2, height, Length1, d, t, 0, pb != 0, p != 0, -1);
      } else {
        if (ideaCss.GetType() == typeof(CrossSection2Lt))
          cssFactory.Update2LtSectionInstance(ideaCss, material, Length2, height, Length1, d, t, false, b);
        else {
          RemoveCrossSectionFromSMContainer(structuralModel, ideaCss);
          byte p = (byte)((it == 0) ? 0 : 1);
          byte pb = (byte)((b != 0) ? 1 : 0);
          ideaCss = cssFactory.Create2LtSection(material, Length2, height, Length1, d, t, 0, pb != 0, p != 0, -1);
        }
      }

      // This runs after both creation and update, so every returned section of this kind ends with
      // CrossSectionRotation set to π whatever the source Rotation was.
      ideaCss.CrossSectionRotation = Math.PI;

      GC.KeepAlive(this);
      return ideaCss;
    }

    /// <summary>
    /// Follows the same flow as ConvertPair2LtCss, including the floors, flags and final rotation,
    /// but uses the 2Lu record, the CrossSection2Lu type check and the 2Lu factory methods.
    /// </summary>
    private unsafe ICrossSection ConvertPair2LuCss(IStructuralModel structuralModel, ICrossSection ideaCss, ICssFactory cssFactory, IMaterial material, IElroLiaCrossSection* avmCss, int it, ref Guid nonconfGuid) {
      double Length1, Length2, d, b;

      double height = ((IElroLiaCrossSection2Lu*)avmCss)->H;
      Length2 = ((IElroLiaCrossSection2Lu*)avmCss)->L2;
      Length1 = ((IElroLiaCrossSection2Lu*)avmCss)->L1;
      d = Math.Max(((IElroLiaCrossSection2Lu*)avmCss)->d, 0.0001);
      double t = Math.Max(((IElroLiaCrossSection2Lu*)avmCss)->T, 0.0001);
      b = ((IElroLiaCrossSection2Lu*)avmCss)->Rotation;

      double alpha = ((IElroLiaCrossSection2Lu*)avmCss)->Alpha;
      GC.KeepAlive(this);
      if (Math.Abs(alpha) > 0.01) {
        GC.KeepAlive(this);
        return null;
      }

      if (ideaCss == null) {
        byte p = (byte)((it == 0) ? 0 : 1);
        byte pb = (byte)((b != 0) ? 1 : 0);
        ideaCss = cssFactory.Create2LuSection(material, Length2, height, Length1, d, t, 0, pb != 0, p != 0, -1);
      } else {
        if (ideaCss.GetType() == typeof(CrossSection2Lu))
          cssFactory.Update2LuSectionInstance(ideaCss, material, Length2, height, Length1, d, t, false, b);
        else {
          RemoveCrossSectionFromSMContainer(structuralModel, ideaCss);
          byte p = (byte)((it == 0) ? 0 : 1);
          byte pb = (byte)((b != 0) ? 1 : 0);
          ideaCss = cssFactory.Create2LuSection(material, Length2, height, Length1, d, t, 0, pb != 0, p != 0, -1);
        }
      }

      ideaCss.CrossSectionRotation = Math.PI;

      GC.KeepAlive(this);
      return ideaCss;
    }

    /// <summary>
    /// Removes the section by its Id from the ICrossSection container in the model's container
    /// storage. The converters call it just before creating a replacement for a section of the
    /// wrong type.
    /// </summary>
    private static void RemoveCrossSectionFromSMContainer(IStructuralModel structuralModel, ICrossSection ideaCss) =>
      structuralModel.ContainerStorage.GetContainer(typeof(ICrossSection), false).Remove(ideaCss.Id);

    private static unsafe void SetCharacteristicsFromSource(ICrossSection target, IElroLiaCrossSection* source) {
      Debug.Assert(target != null, "Null idea css");
      Debug.Assert(target.CssCharact != null, "Null characteristics of idea css");

      // The asserts only act in debug builds; in other builds a missing CssCharact is replaced by
      // a new Characteristics object instead of failing.
      if (target.CssCharact == null)
        target.CssCharact = new Characteristics();
      double crArea = ((IElroLiaCrossSection*)source)->CrArea;
      double crUnitWeight = ((IElroLiaCrossSection*)source)->CrUnitWeight;
      double ea = ((IElroLiaCrossSection*)source)->EA;
      double ix = ((IElroLiaCrossSection*)source)->Ix;
      double iy = ((IElroLiaCrossSection*)source)->Iy;
      double iz = ((IElroLiaCrossSection*)source)->Iz;
      double iw = ((IElroLiaCrossSection*)source)->Iw;
      double wply = ((IElroLiaCrossSection*)source)->Wply;
      double wplz = ((IElroLiaCrossSection*)source)->Wplz;
      double wel2 = ((IElroLiaCrossSection_Section*)source)->Wel2;
      double wel1 = ((IElroLiaCrossSection_Section*)source)->Wel1;
      double wel3 = ((IElroLiaCrossSection_Section*)source)->Wel3;
      double wel4 = ((IElroLiaCrossSection_Section*)source)->Wel4;
      double ixy = ((IElroLiaCrossSection_Section*)source)->Ixy;
      double x0 = ((IElroLiaCrossSection_Section*)source)->X0;
      double y0 = ((IElroLiaCrossSection_Section*)source)->Y0;
      double mw = ((IElroLiaCrossSection_Section*)source)->Mw;
      double myu = ((IElroLiaCrossSection_Section*)source)->Myu;

      // Axis names shift by one place between source and target: source Ix becomes It, Iy becomes
      // Ix and Iz becomes Iy.
      target.CssCharact.A = crArea;
      target.CssCharact.It = ix;
      target.CssCharact.Ix = iy;
      target.CssCharact.Iy = iz;
      target.CssCharact.Iw = iw;
      target.CssCharact.Ixy = ixy;
      // Plastic moduli of 1e-10 or less are skipped, leaving whatever Wpl1 or Wpl2 the target
      // already held.
      if (wply > 1e-10) target.CssCharact.Wpl1 = wply;
      if (wplz > 1e-10) target.CssCharact.Wpl2 = wplz;
      // Each elastic modulus keeps the smaller value of a source pair; for example, Wel1 12 and
      // Wel2 8 give Wel1 = 8.
      target.CssCharact.Wel1 = Math.Min(wel1, wel2);
      target.CssCharact.Wel2 = Math.Min(wel3, wel4);
      target.CssCharact.x0 = x0;
      target.CssCharact.y0 = y0;

      // Only an exact PairCrossSection runtime type has its parts updated. Each part receives half
      // of the source torsion and warping values, so a source Ix of 4 gives It 2 on both parts.
      if (!(target.GetType() != typeof(PairCrossSection))) {
        PairCrossSection target2 = (PairCrossSection)target;
        if (((object)target2) != null) {
          double halfIt = ix * 0.5;
          target2.CrossSectionPart1.CssCharact.It = halfIt;
          double halfIw = iw * 0.5;
          target2.CrossSectionPart1.CssCharact.Iw = halfIw;
          target2.CrossSectionPart2.CssCharact.It = halfIt;
          target2.CrossSectionPart2.CssCharact.Iw = halfIw;
        }
      }
    }

    private unsafe double GetAlpha(IElroLiaCrossSection* avmCss) {
      double alpha = ((IElroLiaCrossSectionRectangular*)avmCss)->Alpha;
      GC.KeepAlive(this);
      return alpha;
    }
}
