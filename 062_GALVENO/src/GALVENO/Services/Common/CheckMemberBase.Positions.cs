namespace GALVENO.Services.Common
{
	public abstract partial class CheckMemberBase<S>
	{
		/// <summary>
		/// Adds the position and makes this member its check member.
		/// </summary>
		public void AddCheckPosition(S position)
		{
			checkPositions.Add(position);
			SetCheckMember(position, this);
			Modify();
		}
	}
}
