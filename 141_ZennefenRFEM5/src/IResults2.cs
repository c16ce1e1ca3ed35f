using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// RFEM 5 model results.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5AA72EA0-DD9D-41B4-9AD5-1BE0204078BF")]
	public interface IResults2 : Zennefen.RFEM5.IResults
	{
		/// <summary>
		/// Gets the calculation time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		System.DateTime GetCalculationTime();

		/// <summary>
		/// Sets a new flag that the results of members include ribs intersections for member meshing.
		/// </summary>
		/// <param name="Add">
		/// The flag that the members' intersections include ribs.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddRibsToMembers([In] bool Add);

		/// <summary>
		/// Sets a new flag that the results of surfaces include ribs intersections for surface meshing.
		/// </summary>
		/// <param name="Subtract">
		/// The flag that the surfaces' intersections include ribs.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SubtractRibsFromSurfaces([In] bool Subtract);

		/// <summary>
		/// Gets the summary of the results of a project.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SummaryResults GetSummary();

		/// <summary>
		/// Gets the maximum results of a project.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MaximumResults GetMaximum();
		
		
		/* Support Forces */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of nodal support forces for a specific node.
		/// </summary>
		/// <param name="NodeNo">
		/// The node number, which the nodal support forces must be found.
		/// </param>
		/// <param name="At">
		/// The item to get the nodal support forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the node is not use for calculation.
		/// </param>
		/// <returns>
		/// The count of nodal support forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetNodalSupportForcesCount([In] int NodeNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the nodal support forces of a certain node.
		/// </summary>
		/// <param name="NodeNo">
		/// The node number, which the nodal support forces must be found.
		/// </param>
		/// <param name="At">
		/// The item to get the nodal support forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the node is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.NodalSupportForces[] GetNodalSupportForces([In] int NodeNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the extreme nodal support forces.
		/// </summary>
		/// <param name="NodeNo">
		/// The node number, which the nodal support forces must be found.
		/// </param>
		/// <param name="At">
		/// The item to get the nodal support forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the node is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.NodalSupportForces[] GetNodalExtremeSupportForces([In] int NodeNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the count of nodal support forces for all nodes.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the node is not use for calculation.
		/// </param>
		/// <returns>
		/// The count of nodal support forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetAllNodalSupportForcesCount([In] bool LocalCS);

		/// <summary>
		/// Gets all nodal support forces.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the node is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.NodalSupportForces[] GetAllNodalSupportForces([In] bool LocalCS);

		/// <summary>
		/// Gets all extreme nodal support forces.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the node is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.NodalSupportForces[] GetAllNodalExtremeSupportForces([In] bool LocalCS);

		/// <summary>
		/// Gets summary support forces of all nodes.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the node is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SummarySupportForces GetNodalSummarySupportForces([In] bool LocalCS);
		/*****************************************************************************************/
		
		
		/* Nodal Deformations */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of nodal deformations for a specific node.
		/// </summary>
		/// <param name="NodeNo">
		/// The node number, which the nodal deformations must be found.
		/// </param>
		/// <param name="At">
		/// The item to get the nodal deformations at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of nodal deformations.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetNodalDeformationsCount([In] int NodeNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the nodal deformations at a certain node.
		/// </summary>
		/// <param name="NodeNo">
		/// The node number, which the nodal deformations must be found.
		/// </param>
		/// <param name="At">
		/// The item to get the nodal deformations at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.NodalDeformations[] GetNodalDeformations([In] int NodeNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of nodal deformations for the all nodes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetAllNodalDeformationsCount();

		/// <summary>
		/// Gets the all nodal deformations.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.NodalDeformations[] GetAllNodalDeformations();

		/// <summary>
		/// Gets the extreme nodal deformations of all nodes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.NodalDeformations[] GetNodalExtremeDeformations();
		/*****************************************************************************************/


		/* Line Support Forces */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of line support forces for a specific line.
		/// </summary>
		/// <param name="LineNo">
		/// The line number, which the line support forces must be found.
		/// </param>
		/// <param name="At">
		/// The item to get the line support forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the line is not use for calculation.
		/// </param>
		/// <returns>
		/// The count of line support forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetLineSupportForcesCount([In] int LineNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the line support forces for a specific line.
		/// </summary>
		/// <param name="LineNo">
		/// The line number, which the line support forces must be found.
		/// </param>
		/// <param name="At">
		/// The item to get the line support forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the line is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.LineSupportForces[] GetLineSupportForces([In] int LineNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the extreme line support forces.
		/// </summary>
		/// <param name="LineNo">
		/// The line number, which the line support forces must be found.
		/// </param>
		/// <param name="At">
		/// The item to get the line support forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the line is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.LineSupportForces[] GetLineExtremeSupportForces([In] int LineNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the count of line support forces for all lines.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the line is not use for calculation.
		/// </param>
		/// <returns>
		/// The count of line support forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetLinesSupportForcesCount([In] bool LocalCS);

		/// <summary>
		/// Gets all line support forces.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the line is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.LineSupportForces[] GetLinesSupportForces([In] bool LocalCS);
		
		/// <summary>
		/// Gets all extreme line support forces.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the line is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.LineSupportForces[] GetLinesExtremeSupportForces([In] bool LocalCS);

		/// <summary>
		/// Gets summary support forces of all line supports.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the node is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SummarySupportForces GetLinesSummarySupportForces([In] bool LocalCS);
		/*****************************************************************************************/


		/* Member Deformations */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of member deformations of a specific member.
		/// </summary>
		/// <param name="MemberNo">
		/// The member number, which the member deformations are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member deformations at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="Axes">
		/// The axes system of the member, which the deformations are calculated with respect to.
		/// ({MCS} - Member Local Axis, {GCS} - Member Global Axis, {HCS} - Member Local Axis Of Reference Plane).
		/// </param>
		/// <returns>
		/// The count of member deformations.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetMemberDeformationsCount([In] int MemberNo, [In] Zennefen.RFEM5.ItemAt At, [In] Zennefen.RFEM5.MemberAxesType Axes);

		/// <summary>
		/// Gets the member deformations of a specific member.
		/// </summary>
		/// <param name="MemberNo">
		/// The member number, which the member deformations are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member deformations at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="Axes">
		/// The axes system of the member, which the deformations are calculated with respect to.
		/// ({MCS} - Member Local Axis, {GCS} - Member Global Axis, {HCS} - Member Local Axis Of Reference Plane).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberDeformations[] GetMemberDeformations([In] int MemberNo, [In] Zennefen.RFEM5.ItemAt At, [In] Zennefen.RFEM5.MemberAxesType Axes);

		/// <summary>
		/// Gets the extreme member deformations of a specific member.
		/// </summary>
		/// <param name="MemberNo">
		/// The member number, which the member deformations are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member deformations at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="Axes">
		/// The axes system of the member, which the deformations are calculated with respect to.
		/// ({MCS} - Member Local Axis, {GCS} - Member Global Axis, {HCS} - Member Local Axis Of Reference Plane).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberDeformations[] GetMemberExtremeDeformations([In] int MemberNo, [In] Zennefen.RFEM5.ItemAt At, [In] Zennefen.RFEM5.MemberAxesType Axes);

		/// <summary>
		/// Gets the count of member deformations of all members.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetMembersDeformationsCount([In] Zennefen.RFEM5.MemberAxesType Axes);

		/// <summary>
		/// Gets the member deformations of all members.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberDeformations[] GetMembersDeformations([In] Zennefen.RFEM5.MemberAxesType Axes);

		/// <summary>
		/// Gets the extreme member deformations of all members.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberDeformations[] GetMembersExtremeDeformations([In] Zennefen.RFEM5.MemberAxesType Axes);
		/*****************************************************************************************/


		/* Member Internal Forces */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of member internal forces of a specific member.
		/// </summary>
		/// <param name="MemberNo">
		/// The member number, which the member internal forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		/// <returns>
		/// The count of member internal forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetMemberInternalForcesCount([In] int MemberNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the member internal forces of a specific member.
		/// </summary>
		/// <param name="MemberNo">
		/// The member number, which the member internal forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetMemberInternalForces([In] int MemberNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the extreme member internal forces of a specific member.
		/// </summary>
		/// <param name="MemberNo">
		/// The member number, which the member internal forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetMemberExtremeInternalForces([In] int MemberNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the count of member internal forces of all members.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		/// <returns>
		/// The count of member internal forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetMembersInternalForcesCount([In] bool MemberAxes);

		/// <summary>
		/// Gets the member internal forces of all members.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetMembersInternalForces([In] bool MemberAxes);

		/// <summary>
		/// Gets the extreme member internal forces of all members.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetMembersExtremeInternalForces([In] bool MemberAxes);
		/*****************************************************************************************/


		/* Member Contact Forces */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of member contact forces of a specific member.
		/// </summary>
		/// <param name="MemberNo">
		/// The member number, which the member contact forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member contact forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		/// <returns>
		/// The count of member contact forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetMemberContactForcesCount([In] int MemberNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the member contact forces of a specific member.
		/// </summary>
		/// <param name="MemberNo">
		/// The member number, which the member contact forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member contact forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetMemberContactForces([In] int MemberNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the extreme member contact forces of a specific member.
		/// </summary>
		/// <param name="MemberNo">
		/// The member number, which the member contact forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member contact forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetMemberExtremeContactForces([In] int MemberNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the count of member contact forces of all members.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		/// <returns>
		/// The count of member contact forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetMembersContactForcesCount([In] bool MemberAxes);

		/// <summary>
		/// Gets the member contact forces of all members.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetMembersContactForces([In] bool MemberAxes);

		/// <summary>
		/// Gets the extreme member contact forces of all members.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetMembersExtremeContactForces([In] bool MemberAxes);
		/*****************************************************************************************/
		

		/* Set Of Member Internal Forces */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of member internal forces of a certain set of members.
		/// </summary>
		/// <param name="SetNo">
		/// The set of member number, which the member internal forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the members are not use for calculation.
		/// </param>
		/// <returns>
		/// The count of member internal forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSetOfMembersInternalForcesCount([In] int SetNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the member internal forces of a certain set of members.
		/// </summary>
		/// <param name="SetNo">
		/// The set of member number, which the member internal forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetSetOfMembersInternalForces([In] int SetNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the extreme member internal forces of a certain set of members.
		/// </summary>
		/// <param name="SetNo">
		/// The set of member number, which the member internal forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the member internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetSetOfMembersExtremeInternalForces([In] int SetNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the count of member internal forces of all sets of members.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		/// <returns>
		/// The count of member internal forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSetsOfMembersInternalForcesCount([In] bool MemberAxes);

		/// <summary>
		/// Gets the member internal forces of all sets of members.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetSetsOfMembersInternalForces([In] bool MemberAxes);

		/// <summary>
		/// Gets the extreme member internal forces of all sets of members.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetSetsOfMembersExtremeInternalForces([In] bool MemberAxes);
		/*****************************************************************************************/


		/* Cross Section Internal Forces */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of member internal forces using a certain cross-section.
		/// </summary>
		/// <param name="CrossSectionNo">
		/// The cross-section number, for which the member internal forces are calculated.
		/// </param>
		/// <param name="At">
		/// The item to get the member internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the members are not use for calculation.
		/// </param>
		/// <returns>
		/// The count of member internal forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetCrossSectionInternalForcesCount([In] int CrossSectionNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the member internal forces using a certain cross-section.
		/// </summary>
		/// <param name="CrossSectionNo">
		/// The cross-section number, for which the member internal forces are calculated.
		/// </param>
		/// <param name="At">
		/// The item to get the member internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetCrossSectionInternalForces([In] int CrossSectionNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the extreme member internal forces using a certain cross-section.
		/// </summary>
		/// <param name="CrossSectionNo">
		/// The cross-section number, for which the member internal forces are calculated.
		/// </param>
		/// <param name="At">
		/// The item to get the member internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetCrossSectionExtremeInternalForces([In] int CrossSectionNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool MemberAxes);

		/// <summary>
		/// Gets the count of member internal forces using all cross-sections.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the members are not use for calculation.
		/// </param>
		/// <returns>
		/// The count of member internal forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetCrossSectionsInternalForcesCount([In] bool MemberAxes);

		/// <summary>
		/// Gets the member internal forces using all cross-sections.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetCrossSectionsInternalForces([In] bool MemberAxes);

		/// <summary>
		/// Gets the extreme member internal forces using all cross-sections.
		/// </summary>
		/// <param name="MemberAxes">
		/// The flag that the local axes system of the member are not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.MemberForces[] GetCrossSectionsExtremeInternalForces([In] bool MemberAxes);
		/*****************************************************************************************/


		/* Surface Deformations */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface deformations for a specific surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface deformations are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface deformations at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the surface is not use for calculation.
		/// </param>
		/// <returns>
		/// The count of surface deformations.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceDeformationsCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the surface deformations of a specific surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface deformations are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface deformations at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the surface is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceDeformations[] GetSurfaceDeformations([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the count of surface deformations of all surfaces.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the surface is not use for calculation.
		/// </param>
		/// <returns>
		/// The count of surface deformations.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesDeformationsCount([In] bool LocalCS);

		/// <summary>
		/// Gets the surface deformations of all surfaces.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the surface is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceDeformations[] GetSurfacesDeformations([In] bool LocalCS);
		/*****************************************************************************************/


		/* Surface Internal Forces */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface internal forces for a specific surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface internal forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface internal forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceInternalForcesCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface internal forces of a specific surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface internal forces are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface internal forces at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceInternalForces[] GetSurfaceInternalForces([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of surface internal forces of all surfaces.
		/// </summary>
		/// <returns>
		/// The count of surface internal forces.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesInternalForcesCount();

		/// <summary>
		/// Gets the surface internal forces of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceInternalForces[] GetSurfacesInternalForces();
		/*****************************************************************************************/


		/* Surface Basic Stresses */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface basic stresses for the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface stresses.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceBasicStressesCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Get the surface basic stresses.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceBasicStresses[] GetSurfaceBasicStresses([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of surface basic stresses of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesBasicStressesCount();

		/// <summary>
		/// Get the surface basic stresses of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceBasicStresses[] GetSurfacesBasicStresses();
		/*****************************************************************************************/


		/* Surface Principal Stresses */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface principle stresses
		/// for the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the principle stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface principle stresses.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacePrincipalStressesCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface principle stresses.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the principle stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfacePrincipalStresses[] GetSurfacePrincipalStresses([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of the surface principle stresses of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesPrincipalStressesCount();

		/// <summary>
		/// Gets the surface principle stresses of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfacePrincipalStresses[] GetSurfacesPrincipalStresses();
		/*****************************************************************************************/


		/* Surface Other Stresses */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of the surface other stresses of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the other surface stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of other surface stresses.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceOtherStressesCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface other stresses of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the other surface stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceOtherStresses[] GetSurfaceOtherStresses([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of the surface other stresses of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesOtherStressesCount();

		/// <summary>
		/// Gets the surface other stresses of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceOtherStresses[] GetSurfacesOtherStresses();
		/*****************************************************************************************/


		/* Surface Contact Stresses */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of the surface contact stresses of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the contact stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface contact stresses.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceContactStressesCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface contact stresses of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the contact stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceContactStresses[] GetSurfaceContactStresses([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of the surface contact stresses of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesContactStressesCount();

		/// <summary>
		/// Gets the surface contact stresses of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceContactStresses[] GetSurfacesContactStresses();
		/*****************************************************************************************/


		/* Surface Equivalent Stresses */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface equivalent stresses of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the equivalent stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface equivalent stresses.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceEquivalentStressesCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface equivalent stresses of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the equivalent stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="Hypothesis">
		/// The hypothesis used for the equivalent stress.
		/// ({HMH} - Huber-Hencky-Von Mises, {MOR} - Mohr, {NAD} - Nadaï).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceEquivalentStresses[] GetSurfaceEquivalentStresses([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At, [In] Zennefen.RFEM5.HypothesisType Hypothesis);

		/// <summary>
		/// Gets the count of surface equivalent stresses of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesEquivalentStressesCount();

		/// <summary>
		/// Gets the surface equivalent stresses of all surfaces.
		/// </summary>
		/// <param name="Hypothesis">
		/// The hypothesis used for the equivalent stress.
		/// ({HMH} - Huber-Hencky-Von Mises, {MOR} - Mohr, {NAD} - Nadaï).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceEquivalentStresses[] GetSurfacesEquivalentStresses([In] Zennefen.RFEM5.HypothesisType Hypothesis);
		/*****************************************************************************************/


		/* Surface Basic Strains */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface basic strains of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface strains.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceBasicStrainsCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface basic strains of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceBasicStrains[] GetSurfaceBasicStrains([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of surface basic strains of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesBasicStrainsCount();

		/// <summary>
		/// Gets the surface basic strains of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceBasicStrains[] GetSurfacesBasicStrains();
		/*****************************************************************************************/


		/* Surface Principal Strains */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface principal strains
		/// for the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the principal strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface principal strains.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacePrincipalStrainsCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface principal strains.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the principal strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfacePrincipalStrains[] GetSurfacePrincipalStrains([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of the surface principal strains
		/// for all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesPrincipalStrainsCount();

		/// <summary>
		/// Gets the surface principal strains of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfacePrincipalStrains[] GetSurfacesPrincipalStrains();
		/*****************************************************************************************/


		/* Surface Maximum Strains */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface maximum strains
		/// for the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the maximum strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface maximum strains.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceMaximumStrainsCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface maximum strains.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the maximum strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceMaximumStrains[] GetSurfaceMaximumStrains([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of the surface maximum strains
		/// for all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesMaximumStrainsCount();

		/// <summary>
		/// Gets the surface maximum strains of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceMaximumStrains[] GetSurfacesMaximumStrains();
		/*****************************************************************************************/


		/* Surface Strains */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface strains of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the equivalent strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface strains.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceStrainsCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface strains of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="Hypothesis">
		/// The hypothesis used for the surface strains.
		/// ({HMH} - Huber-Hencky-Von Mises, {MOR} - Mohr, {NAD} - Nadaï).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceStrains[] GetSurfaceStrains([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At, [In] Zennefen.RFEM5.HypothesisType Hypothesis);

		/// <summary>
		/// Gets the count of surface strains of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesStrainsCount();

		/// <summary>
		/// Gets the surface strains of all surfaces.
		/// </summary>
		/// <param name="Hypothesis">
		/// The hypothesis used for the surface strains.
		/// ({HMH} - Huber-Hencky-Von Mises, {MOR} - Mohr, {NAD} - Nadaï).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceStrains[] GetSurfacesStrains([In] Zennefen.RFEM5.HypothesisType Hypothesis);
		/*****************************************************************************************/


		/* Surface Plastic Strains */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of plastic strains of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the plastic strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface plastic strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of plastic strains.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacePlasticStrainsCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the plastic strains of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the plastic strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface plastic strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfacePlasticStrains[] GetSurfacePlasticStrains([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of surface plastic strains of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesPlasticStrainsCount();

		/// <summary>
		/// Gets the surface plastic strains of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfacePlasticStrains[] GetSurfacesPlasticStrains();
		/*****************************************************************************************/


		/* Surface Crack Strains */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface crack strains of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface crack strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface crack strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface crack strains.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceCrackStrainsCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface crack strains of the given surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which the surface crack strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the surface crack strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceCrackStrains[] GetSurfaceCrackStrains([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of surface crack strains of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesCrackStrainsCount();

		/// <summary>
		/// Gets the surface crack strains of all surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceCrackStrains[] GetSurfacesCrackStrains();
		/*****************************************************************************************/


		/* Surface Criteria */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of surface criteria for a specific surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which surface criteria must be generated.
		/// </param>
		/// <param name="At">
		/// The item to get the surface criteria at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of surface criteria.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfaceCriteriaCount([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the surface criteria of a specific surface.
		/// </summary>
		/// <param name="SurfaceNo">
		/// The surface number, which surface criteria must be generated.
		/// </param>
		/// <param name="At">
		/// The item to get the surface criteria at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceCriteria[] GetSurfaceCriteria([In] int SurfaceNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of the surface criteria for all defined surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSurfacesCriteriaCount();

		/// <summary>
		/// Gets the surface criteria for all defined surfaces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SurfaceCriteria[] GetSurfacesCriteria();
		/*****************************************************************************************/
		
		
		/* Solid Deformations */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of the solid deformations for the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number.
		/// </param>
		/// <param name="At">
		/// The item to get the solid deformations at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the surface is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidDeformationsCount([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the solid deformations for the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number.
		/// </param>
		/// <param name="At">
		/// The item to get the solid deformations at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the surface is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidDeformations[] GetSolidDeformations([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At, [In] bool LocalCS);

		/// <summary>
		/// Gets the count of the solid deformations for all solids.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the surface is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidsDeformationsCount([In] bool LocalCS);

		/// <summary>
		/// Gets the solid deformations for all solids.
		/// </summary>
		/// <param name="LocalCS">
		/// The flag that the local axes system of the surface is not use for calculation.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidDeformations[] GetSolidsDeformations([In] bool LocalCS);
		/*****************************************************************************************/
		
		
		/* Solid Stresses */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of solid stresses of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the solid stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of solid stresses.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidStressesCount([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);
		/// <summary>
		/// Gets the solid stresses of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the solid stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidStresses[] GetSolidStresses([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of solid stresses of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidsStressesCount();

		/// <summary>
		/// Gets the solid stresses of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidStresses[] GetSolidsStresses();
		/*****************************************************************************************/
		
		
		/* Solid Strains */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of solid strains of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the solid strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidStrainsCount([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the solid strains of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the solid strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidStrains[] GetSolidStrains([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of solid strains of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidsStrainsCount();

		/// <summary>
		/// Gets the solid strains of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidStrains[] GetSolidsStrains();
		/*****************************************************************************************/
		
		
		/* Solid Plastic Strains */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of plastic strains of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the plastic strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid plastic strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of plastic strains.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidPlasticStrainsCount([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the plastic strains of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the plastic strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid plastic strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidPlasticStrains[] GetSolidPlasticStrains([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of solid plastic strains of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidsPlasticStrainsCount();

		/// <summary>
		/// Gets the solid plastic strains of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidPlasticStrains[] GetSolidsPlasticStrains();
		/*****************************************************************************************/
		
		
		/* Solid Criteria */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of solid criteria for a specific solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which solid criteria must be generated.
		/// </param>
		/// <param name="At">
		/// The item to get the solid criteria at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of solid criteria.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidCriteriaCount([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the solid criteria of a specific solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which solid criteria must be generated.
		/// </param>
		/// <param name="At">
		/// The item to get the solid criteria at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidCriteria[] GetSolidCriteria([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of the solid criteria for all defined solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidsCriteriaCount();

		/// <summary>
		/// Gets the solid criteria for all defined solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidCriteria[] GetSolidsCriteria();
		/*****************************************************************************************/
		
		
		/* Solid Gas Pressure */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of solid gas pressures of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the gas pressures are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid gas pressures at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidGasPressureCount([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the solid gas pressures of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the gas pressures are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid gas pressures at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidGasPressure[] GetSolidGasPressure([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of solid gas pressures of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidsGasPressureCount();

		/// <summary>
		/// Gets the solid gas pressures of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidGasPressure[] GetSolidsGasPressure();
		/*****************************************************************************************/
		
		
		/* Solid Stresses At Center Of Gravity */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of solid stresses at center of gravity of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the solid stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <returns>
		/// The count of solid stresses at center of gravity.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidStressesAtCenterOfGravityCount([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);
		/// <summary>
		/// Gets the solid stresses at center of gravity of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the solid stresses are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid stresses at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidStresses[] GetSolidStressesAtCenterOfGravity([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of solid stresses at center of gravity of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidsStressesAtCenterOfGravityCount();

		/// <summary>
		/// Gets the solid stresses at center of gravity of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidStresses[] GetSolidsStressesAtCenterOfGravity();
		/*****************************************************************************************/
		
		
		/* Solid Strains At Center Of Gravity */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of solid strains at center of gravity of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the solid strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidStrainsAtCenterOfGravityCount([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the solid strains at center of gravity of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the solid strains are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid strains at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidStrains[] GetSolidStrainsAtCenterOfGravity([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of solid strains at center of gravity of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidsStrainsAtCenterOfGravityCount();

		/// <summary>
		/// Gets the solid strains at center of gravity of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidStrains[] GetSolidsStrainsAtCenterOfGravity();
		/*****************************************************************************************/
		
		
		/* Solid Gas Pressure Center */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the count of solid gas pressures at center of gravity of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the gas pressures are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid gas pressures at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidGasPressureCenterCount([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the solid gas pressures at center of gravity of the given solid.
		/// </summary>
		/// <param name="SolidNo">
		/// The solid number, which the gas pressures are calculated at.
		/// </param>
		/// <param name="At">
		/// The item to get the solid gas pressures at. ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidGasPressure[] GetSolidGasPressureCenter([In] int SolidNo, [In] Zennefen.RFEM5.ItemAt At);

		/// <summary>
		/// Gets the count of solid gas pressures at center of gravity of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetSolidsGasPressureCenterCount();

		/// <summary>
		/// Gets the solid gas pressures at center of gravity of all solids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SolidGasPressure[] GetSolidsGasPressureCenter();
		/*****************************************************************************************/
		
		
		/* Resultant Calculation */
		/*****************************************************************************************/
		/// <summary>
		/// Gets the generated results for Section Dialog.
		/// </summary>
		/// <param name="SectionNo">
		/// The section number.
		/// </param>
		/// <param name="At">
		/// The item to get the section results at.
		/// ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="ResultsType">
		/// The results types.
		/// ({RTMemberInternalForcesN} - Normal force result,
		///  {RTMemberInternalForcesVy} - Shear force in y result, 
		///  {RTMemberInternalForcesVz} - Shear force in z result, 
		///  {RTMemberInternalForcesT} - Torsional moment result, 
		///  {RTMemberInternalForcesMy} - Bending moment in y result, 
		///  {RTMemberInternalForcesMz} - Bending moment in z result)
		/// </param>
		/// <param name="DistributionType">
		/// The results distribution type ({RDTSingleValues} - Continuous Distribution Total, 
		/// {RDTAllValuesOverAll} - All Values Over All, {RDTAllValuesOverSection} - All Values Over All, 
		/// {RDTAllValuesSuppressedExcessiveValues} - All Values - Suppressed Excessive Values).
		/// </param>
		/// <param name="FilterDuplicateValues">
		/// The flag which determines whether duplicate values are filtered.
		/// </param>
		/// <returns>
		/// The section results.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.SectionResult[] GetResultsInSection([In] int SectionNo, [In] Zennefen.RFEM5.ItemAt At, [In] Zennefen.RFEM5.ResultsType ResultsType, [In] Zennefen.RFEM5.ResultsDistributionType DistributionType = Zennefen.RFEM5.ResultsDistributionType.ContinuousDistributionTotal, [In] bool FilterDuplicateValues = true);
		
		/// <summary>
		/// Gets the resultant given by loads defined in given loading.
		/// </summary>
		/// <param name="SectionNo">
		/// The section number.
		/// </param>
		/// <param name="At">
		/// The item to get the section results at.
		/// ({LC} - At Load Case, {CO} - At Combination, {RS} - At Result Situation).
		/// </param>
		/// <param name="DistributionType">
		/// The results distribution type ({RDTSingleValues} - Continuous Distribution Total, 
		/// {RDTAllValuesOverAll} - All Values Over All, {RDTAllValuesOverSection} - All Values Over All, 
		/// {RDTAllValuesSuppressedExcessiveValues} - All Values - Suppressed Excessive Values).
		/// </param>
		/// <returns>
		/// The resultant force.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Zennefen.RFEM5.ResultantForce GetResultant([In] int SectionNo, [In] Zennefen.RFEM5.ItemAt At, [In] Zennefen.RFEM5.ResultsDistributionType DistributionType = Zennefen.RFEM5.ResultsDistributionType.ContinuousDistributionTotal);
		/*****************************************************************************************/
	}
}
