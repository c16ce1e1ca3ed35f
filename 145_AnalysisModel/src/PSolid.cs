namespace AnalysisModel
{
	using System.Globalization;

	/// <summary>
	/// Solid property. The rotational DOF option is written as its integer value in field 8 of the
	/// PSOLID line.
	/// </summary>
	public class PSolid : AnalysisElemBase, IPSolid
	{
		public PSolid()
		{
			IdMaterial = 0;
			RotationDOFs = RotationDOF.None;
		}

		/// <summary>
		/// A copy of ID, material and the rotational DOF option.
		/// </summary>
		public PSolid(PSolid src)
		{
			ID = src.ID;
			IdMaterial = src.IdMaterial;
			RotationDOFs = src.RotationDOFs;
		}

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		public int ID { get; set; }

		/// <summary>
		/// Gets or sets the identifier material.
		/// </summary>
		/// <value>The identifier material.</value>
		public int IdMaterial { get; set; }

		/// <summary>
		/// Gets or sets the rotation DOFs.
		/// </summary>
		/// <value>The rotation DOFs.</value>
		public RotationDOF RotationDOFs { get; set; }

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			int sempplus = (int)RotationDOFs;
			string ret = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}", "PSOLID", ID, IdMaterial, string.Empty, string.Empty, string.Empty, string.Empty, sempplus);
			return ret;
		}
	}
}
