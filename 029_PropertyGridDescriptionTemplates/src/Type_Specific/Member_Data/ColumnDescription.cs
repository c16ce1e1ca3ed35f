/*
 * Extends the member data description with two column-only groups: geometric imperfections and
 * second-order effect. Each group is an expander field. Combo boxes name that expander in their
 * Parent attribute, and combo items name their combo box the same way, so the hierarchy comes from
 * field names rather than from nesting. The InDataModel path on each combo box is produced by
 * nameof, so renaming the field or enum it refers to also changes that path. Subclasses add
 * further second-order fields under SecondOrderEffectExpander.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
	/// <summary>
	/// Description of column member data
	/// </summary>
	public class ColumnDescription : MemberDataDescription
	{
		#region Geometric Imperfections

		/// <summary>
		/// Expander holding the two imperfection combo boxes, which find it through
		/// nameof(GeometricImperfectionsExpander), so the compiler tracks a rename.
		/// EffectConsidered binds to "EffectConsidered", which is its own field name.
		/// ImperfectionDirectionType binds to "ImperfectionDirection", which is the enum type's
		/// name, not the field's. Each of the seven items below passes an enum member's ToString
		/// text as its first argument and that member's value as its second.
		/// </summary>
		public IdeaExpanderItem GeometricImperfectionsExpander =
			new IdeaExpanderItem(Localization.GeometricImperfections, Localization.GeometricImperfections);

		/// <summary>
		/// Method for obtaining imperfections
		/// </summary>
		[InDataModel(nameof(EffectConsidered))]
		[Parent(nameof(GeometricImperfectionsExpander))]
		public IdeaComboBox EffectConsidered =
			new IdeaComboBox(Localization.EffectConsidered, Localization.EffectConsidered);

		/// <summary>
		/// Isolated members
		/// </summary>
		[Parent(nameof(EffectConsidered))]
		public IdeaComboItem IsolatedMember =
			new IdeaComboItem(EffectConsideredType.IsolatedMember.ToString(), EffectConsideredType.IsolatedMember);

		/// <summary>
		/// Bracing system
		/// </summary>
		[Parent(nameof(EffectConsidered))]
		public IdeaComboItem BracingSystem =
			new IdeaComboItem(EffectConsideredType.BracingSystem.ToString(), EffectConsideredType.BracingSystem);

		/// <summary>
		/// Direction of imperfection
		/// </summary>
		[InDataModel(nameof(ImperfectionDirection))]
		[Parent(nameof(GeometricImperfectionsExpander))]
		public IdeaComboBox ImperfectionDirectionType =
			new IdeaComboBox(Localization.GeometricImperfections, Localization.GeometricImperfections);

		/// <summary>
		/// Bigger slenderness
		/// </summary>
		[Parent(nameof(ImperfectionDirectionType))]
		public IdeaComboItem BiggerSlenderner = new IdeaComboItem(ImperfectionDirection.BiggerSlenderness.ToString(),
			ImperfectionDirection.BiggerSlenderness);

		/// <summary>
		/// Both
		/// </summary>
		[Parent(nameof(ImperfectionDirectionType))]
		public IdeaComboItem Both = new IdeaComboItem(ImperfectionDirection.Both.ToString(), ImperfectionDirection.Both);

		/// <summary>
		/// Both directions
		/// </summary>
		[Parent(nameof(ImperfectionDirectionType))]
		public IdeaComboItem BothDirections =
			new IdeaComboItem(ImperfectionDirection.BothDirection.ToString(), ImperfectionDirection.BothDirection);

		/// <summary>
		/// From setup
		/// </summary>
		[Parent(nameof(ImperfectionDirectionType))]
		public IdeaComboItem FromSetup = new IdeaComboItem(ImperfectionDirection.FromSetup.ToString(),
			ImperfectionDirection.FromSetup);

		/// <summary>
		/// Moment resultant
		/// </summary>
		[Parent(nameof(ImperfectionDirectionType))]
		public IdeaComboItem MomentResultant = new IdeaComboItem(ImperfectionDirection.MomentResultant.ToString(),
			ImperfectionDirection.MomentResultant);

		#endregion

		#region Second Order Effect

		/// <summary>
		/// Expander for second-order analysis. Its combo box binds to "SecondOrderEffectMethod",
		/// its own field name via nameof, and offers the two SecondOrderEffectMethodEc2 choices:
		/// nominal stiffness and nominal curvature. Both derived column descriptions attach their
		/// cy and cz combo boxes and text boxes directly to this expander by nameof. This field
		/// must therefore stay reachable from subclasses and keep its name, or those classes stop
		/// compiling.
		/// </summary>
		public IdeaExpanderItem SecondOrderEffectExpander =
			new IdeaExpanderItem(Localization.SecondOrderEffect, Localization.SecondOrderEffect);

		/// <summary>
		/// Method of analysis
		/// </summary>
		[InDataModel(nameof(SecondOrderEffectMethod))]
		[Parent(nameof(SecondOrderEffectExpander))]
		public IdeaComboBox SecondOrderEffectMethod =
			new IdeaComboBox(Localization.MethodOfAnalysis, Localization.MethodOfAnalysis);

		/// <summary>
		/// Nominal stiffness
		/// </summary>
		[Parent(nameof(SecondOrderEffectMethod))]
		public IdeaComboItem NominalStiffness = new IdeaComboItem(
			SecondOrderEffectMethodEc2.NominalStiffnessMethod.ToString(),
			SecondOrderEffectMethodEc2.NominalStiffnessMethod);

		/// <summary>
		/// Nominal curvature
		/// </summary>
		[Parent(nameof(SecondOrderEffectMethod))]
		public IdeaComboItem NominalCurvature = new IdeaComboItem(
			SecondOrderEffectMethodEc2.NominalCurvatureMethod.ToString(),
			SecondOrderEffectMethodEc2.NominalCurvatureMethod);

		#endregion
	}
}
