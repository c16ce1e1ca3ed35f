namespace SyneLin.OpenModel.Model
{
	/// <summary>
	/// Member checked by a section check (the member its check sections and member data belong to).
	/// </summary>
	public class CheckMember1D : OpenElementId
	{
	}
}
