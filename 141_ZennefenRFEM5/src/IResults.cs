/*
 * Declares the managed view of a COM interface for reading calculation results: each call goes
 * from the runtime callable wrapper straight into the native object's vtable, and no managed code
 * runs behind these methods. Most result kinds come as a group of calls that share one parameter
 * list: a count, an array fetch and, in the earlier groups, an extreme-value fetch. Each group has
 * a single-item form, keyed by an object number and an ItemAt value, and an all-items form that
 * drops those two arguments. No state is kept on the managed side.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Zennefen.RFEM5 {
    /// <summary>
    /// The Guid is the interface ID that a cast of a COM object to IResults asks for through
    /// QueryInterface; if the object does not answer to it, the cast throws InvalidCastException.
    /// InterfaceIsIUnknown means the methods follow the three IUnknown slots directly, with no
    /// IDispatch slots, so calls bind by slot position and not by name.
    /// </summary>
    [ComImport, Guid("BAA1E072-410D-4605-B3CE-A6580E082ADE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IResults {
        /// <summary>
        /// PreserveSig is not set, so each method is marshalled as returning an HRESULT, and the
        /// declared return value comes back through a trailing out parameter. A failing HRESULT
        /// surfaces as a .NET exception such as COMException rather than as a returned code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        DateTime GetCalculationTime();
        /// <summary>
        /// In COM interop a bool parameter marshals by default as VARIANT_BOOL (-1 for true, 0 for
        /// false), not as a one-byte value. This applies to every bool flag in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddRibsToMembers(
            [In] bool Add);
        /// <summary>
        /// Same shape as the call above: one flag in, nothing returned, so any effect can only be
        /// seen through results fetched afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SubtractRibsFromSurfaces(
            [In] bool Subtract);
        /// <summary>
        /// Takes no arguments and returns one value, not an array. It has no count companion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        SummaryResults GetSummary();
        [MethodImpl(MethodImplOptions.InternalCall)]
        MaximumResults GetMaximum();
        /// <summary>
        /// Takes exactly the same three arguments as the two array fetches below, so pass identical
        /// values when the count is meant to match one of them. The managed array returned by a
        /// fetch carries its own Length, so reading it does not depend on this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetNodalSupportForcesCount(
            [In] int NodeNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        /// <summary>
        /// An array return in a COM interface is marshalled from a SAFEARRAY by default. Each call
        /// builds a new managed array, so calling repeatedly copies the full result every time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        NodalSupportForces[] GetNodalSupportForces(
            [In] int NodeNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        /// <summary>
        /// Same arguments as the plain fetch, but no count method shares this exact name pattern,
        /// so the length of the extreme set is known only from the returned array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        NodalSupportForces[] GetNodalExtremeSupportForces(
            [In] int NodeNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        /// <summary>
        /// The all-nodes form drops NodeNo and ItemAt and keeps only the coordinate-system flag.
        /// The same flag value should be used for the count and for the fetch it is paired with.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetAllNodalSupportForcesCount(
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        NodalSupportForces[] GetAllNodalSupportForces(
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        NodalSupportForces[] GetAllNodalExtremeSupportForces(
            [In] bool LocalCS);
        /// <summary>
        /// Returns a single summary value rather than an array, and it takes only the
        /// coordinate-system flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        SummarySupportForces GetNodalSummarySupportForces(
            [In] bool LocalCS);
        /// <summary>
        /// Unlike the nodal support-force calls, the nodal deformation calls take no
        /// coordinate-system flag, only a node number and ItemAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetNodalDeformationsCount(
            [In] int NodeNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        NodalDeformations[] GetNodalDeformations(
            [In] int NodeNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetAllNodalDeformationsCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        NodalDeformations[] GetAllNodalDeformations();
        /// <summary>
        /// Takes no arguments at all, unlike the nodal extreme support-force fetch, which needs a
        /// node number. It therefore cannot be narrowed to one node through this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        NodalDeformations[] GetNodalExtremeDeformations();
        /// <summary>
        /// The line support-force group mirrors the nodal one slot for slot, with LineNo in place
        /// of NodeNo. The all-lines forms use the plural "Lines" in their names, not "All".
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetLineSupportForcesCount(
            [In] int LineNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineSupportForces[] GetLineSupportForces(
            [In] int LineNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineSupportForces[] GetLineExtremeSupportForces(
            [In] int LineNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetLinesSupportForcesCount(
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineSupportForces[] GetLinesSupportForces(
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineSupportForces[] GetLinesExtremeSupportForces(
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SummarySupportForces GetLinesSummarySupportForces(
            [In] bool LocalCS);
        /// <summary>
        /// Member deformations choose their axes through a MemberAxesType enum rather than a bool.
        /// An enum marshals as its underlying integer, so the native side receives the numeric
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetMemberDeformationsCount(
            [In] int MemberNo,
            [In] ItemAt At,
            [In] MemberAxesType Axes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberDeformations[] GetMemberDeformations(
            [In] int MemberNo,
            [In] ItemAt At,
            [In] MemberAxesType Axes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberDeformations[] GetMemberExtremeDeformations(
            [In] int MemberNo,
            [In] ItemAt At,
            [In] MemberAxesType Axes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetMembersDeformationsCount(
            [In] MemberAxesType Axes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberDeformations[] GetMembersDeformations(
            [In] MemberAxesType Axes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberDeformations[] GetMembersExtremeDeformations(
            [In] MemberAxesType Axes);
        /// <summary>
        /// From here on, the member internal-force, contact-force, set-of-members and cross-section
        /// groups all return MemberForces[]. The element type alone does not tell which call an
        /// array came from, so track the source wherever arrays are stored together.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetMemberInternalForcesCount(
            [In] int MemberNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetMemberInternalForces(
            [In] int MemberNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetMemberExtremeInternalForces(
            [In] int MemberNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetMembersInternalForcesCount(
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetMembersInternalForces(
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetMembersExtremeInternalForces(
            [In] bool MemberAxes);
        /// <summary>
        /// Same parameter list as the internal-force group, including the bool MemberAxes flag, so
        /// swapping one call for the other compiles without complaint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetMemberContactForcesCount(
            [In] int MemberNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetMemberContactForces(
            [In] int MemberNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetMemberExtremeContactForces(
            [In] int MemberNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetMembersContactForcesCount(
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetMembersContactForces(
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetMembersExtremeContactForces(
            [In] bool MemberAxes);
        /// <summary>
        /// Keyed by a set number instead of a member number, but otherwise identical in shape to
        /// the single-member internal-force calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSetOfMembersInternalForcesCount(
            [In] int SetNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetSetOfMembersInternalForces(
            [In] int SetNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetSetOfMembersExtremeInternalForces(
            [In] int SetNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        /// <summary>
        /// The all-sets forms drop SetNo and ItemAt, leaving only the axes flag, like the other
        /// all-items forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSetsOfMembersInternalForcesCount(
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetSetsOfMembersInternalForces(
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetSetsOfMembersExtremeInternalForces(
            [In] bool MemberAxes);
        /// <summary>
        /// Keyed by a cross-section number. This group is the last one that offers an extreme-value
        /// fetch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCrossSectionInternalForcesCount(
            [In] int CrossSectionNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetCrossSectionInternalForces(
            [In] int CrossSectionNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetCrossSectionExtremeInternalForces(
            [In] int CrossSectionNo,
            [In] ItemAt At,
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCrossSectionsInternalForcesCount(
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetCrossSectionsInternalForces(
            [In] bool MemberAxes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        MemberForces[] GetCrossSectionsExtremeInternalForces(
            [In] bool MemberAxes);
        /// <summary>
        /// Surface deformations keep the LocalCS flag. From this group to the end of the interface
        /// there are no extreme-value fetches, only count and array pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceDeformationsCount(
            [In] int SurfaceNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceDeformations[] GetSurfaceDeformations(
            [In] int SurfaceNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesDeformationsCount(
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceDeformations[] GetSurfacesDeformations(
            [In] bool LocalCS);
        /// <summary>
        /// The surface internal-force and stress groups take only SurfaceNo and ItemAt, with no
        /// coordinate-system flag, and their all-surfaces counts take no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceInternalForcesCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceInternalForces[] GetSurfaceInternalForces(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesInternalForcesCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceInternalForces[] GetSurfacesInternalForces();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceBasicStressesCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceBasicStresses[] GetSurfaceBasicStresses(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesBasicStressesCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceBasicStresses[] GetSurfacesBasicStresses();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacePrincipalStressesCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfacePrincipalStresses[] GetSurfacePrincipalStresses(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesPrincipalStressesCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfacePrincipalStresses[] GetSurfacesPrincipalStresses();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceOtherStressesCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceOtherStresses[] GetSurfaceOtherStresses(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesOtherStressesCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceOtherStresses[] GetSurfacesOtherStresses();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceContactStressesCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceContactStresses[] GetSurfaceContactStresses(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesContactStressesCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceContactStresses[] GetSurfacesContactStresses();
        /// <summary>
        /// This count takes no HypothesisType, while the fetch below does. One count value
        /// therefore has to stand for every hypothesis, so check the returned array's Length
        /// against it rather than assuming they agree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceEquivalentStressesCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        /// <summary>
        /// The only surface stress fetch with a third argument. The hypothesis enum is passed as
        /// its underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceEquivalentStresses[] GetSurfaceEquivalentStresses(
            [In] int SurfaceNo,
            [In] ItemAt At,
            [In] HypothesisType Hypothesis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesEquivalentStressesCount();
        /// <summary>
        /// The all-surfaces form keeps only the hypothesis. Its paired count at the previous slot
        /// takes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceEquivalentStresses[] GetSurfacesEquivalentStresses(
            [In] HypothesisType Hypothesis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceBasicStrainsCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceBasicStrains[] GetSurfaceBasicStrains(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesBasicStrainsCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceBasicStrains[] GetSurfacesBasicStrains();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacePrincipalStrainsCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfacePrincipalStrains[] GetSurfacePrincipalStrains(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesPrincipalStrainsCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfacePrincipalStrains[] GetSurfacesPrincipalStrains();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceMaximumStrainsCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceMaximumStrains[] GetSurfaceMaximumStrains(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesMaximumStrainsCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceMaximumStrains[] GetSurfacesMaximumStrains();
        /// <summary>
        /// Same split as the equivalent stresses: the count has no hypothesis, while the fetch
        /// below requires one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceStrainsCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceStrains[] GetSurfaceStrains(
            [In] int SurfaceNo,
            [In] ItemAt At,
            [In] HypothesisType Hypothesis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesStrainsCount();
        /// <summary>
        /// Like the equivalent-stress all-surfaces fetch, this takes the hypothesis as its only
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceStrains[] GetSurfacesStrains(
            [In] HypothesisType Hypothesis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacePlasticStrainsCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfacePlasticStrains[] GetSurfacePlasticStrains(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesPlasticStrainsCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfacePlasticStrains[] GetSurfacesPlasticStrains();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceCrackStrainsCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceCrackStrains[] GetSurfaceCrackStrains(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesCrackStrainsCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceCrackStrains[] GetSurfacesCrackStrains();
        /// <summary>
        /// Surface criteria follow the plain two-argument pattern, with no hypothesis and no
        /// coordinate flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfaceCriteriaCount(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceCriteria[] GetSurfaceCriteria(
            [In] int SurfaceNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSurfacesCriteriaCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceCriteria[] GetSurfacesCriteria();
        /// <summary>
        /// The only solid group that takes a LocalCS flag. Every later solid group takes just
        /// SolidNo and ItemAt, or nothing in its all-solids form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidDeformationsCount(
            [In] int SolidNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidDeformations[] GetSolidDeformations(
            [In] int SolidNo,
            [In] ItemAt At,
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidsDeformationsCount(
            [In] bool LocalCS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidDeformations[] GetSolidsDeformations(
            [In] bool LocalCS);
        /// <summary>
        /// SolidStresses[] is also the return type of the centre-of-gravity stress fetches further
        /// down, so arrays from both calls look alike once stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidStressesCount(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidStresses[] GetSolidStresses(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidsStressesCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidStresses[] GetSolidsStresses();
        /// <summary>
        /// SolidStrains[] is likewise shared with the centre-of-gravity strain fetches.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidStrainsCount(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidStrains[] GetSolidStrains(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidsStrainsCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidStrains[] GetSolidsStrains();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidPlasticStrainsCount(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidPlasticStrains[] GetSolidPlasticStrains(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidsPlasticStrainsCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidPlasticStrains[] GetSolidsPlasticStrains();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidCriteriaCount(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidCriteria[] GetSolidCriteria(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidsCriteriaCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidCriteria[] GetSolidsCriteria();
        /// <summary>
        /// Returns SolidGasPressure[], the same element type as the gas-pressure centre fetches at
        /// the end of the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidGasPressureCount(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidGasPressure[] GetSolidGasPressure(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidsGasPressureCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidGasPressure[] GetSolidsGasPressure();
        /// <summary>
        /// A separate slot from the plain stress count, though its arguments are the same. Mixing
        /// up the two count calls gives a count for the other array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidStressesAtCenterOfGravityCount(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidStresses[] GetSolidStressesAtCenterOfGravity(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidsStressesAtCenterOfGravityCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidStresses[] GetSolidsStressesAtCenterOfGravity();
        /// <summary>
        /// The centre-of-gravity strain calls repeat the plain strain calls slot for slot, with the
        /// same arguments and element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidStrainsAtCenterOfGravityCount(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidStrains[] GetSolidStrainsAtCenterOfGravity(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidsStrainsAtCenterOfGravityCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidStrains[] GetSolidsStrainsAtCenterOfGravity();
        /// <summary>
        /// The last group uses the same arguments and element type as the plain gas-pressure calls,
        /// so only the method chosen tells the two apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidGasPressureCenterCount(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidGasPressure[] GetSolidGasPressureCenter(
            [In] int SolidNo,
            [In] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSolidsGasPressureCenterCount();
        /// <summary>
        /// Final vtable slot. Any member declared after it must exist at the matching position of
        /// the native interface; declaring one anywhere earlier shifts every later slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolidGasPressure[] GetSolidsGasPressureCenter();
    }
}
