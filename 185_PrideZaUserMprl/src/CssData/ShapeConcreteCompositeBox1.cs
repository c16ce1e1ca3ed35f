/*
 * Holds the fourteen inputs of one cross-section shape with two concrete material slots as an
 * immutable record: twelve double dimensions and two int phase numbers. Values enter through the
 * positional constructor, or through a with-expression that goes via the private copy constructor.
 * They leave through the init-only properties or Deconstruct, in the same order. Equals,
 * GetHashCode and PrintMembers all visit the members in that one order, so a new member must be
 * added to each of them, to both constructors, to Deconstruct and to Default. The static members
 * give the shape type a fixed Guid, a default instance, its material slots and a display name.
 */
using PrideZa.Translation;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace PrideZa.UserMprl.CssData
{
	public sealed record ShapeConcreteCompositeBox1 : ICssShape
	{
		/// <summary>
		/// Stores every argument as given with no range checks, so zero, negative or NaN dimensions
		/// are kept as they are. The parameter order here matches Deconstruct and the order used
		/// for equality, hashing and printing.
		/// </summary>
		public ShapeConcreteCompositeBox1(double Bw, double Bw2, double Bw3, double H2, double Htf, double Htf2, double Hf, double Hf2, double C, double C2, double O, double H3, int Phase1, int Phase2)
		{
			this.Bw = Bw;
			this.Bw2 = Bw2;
			this.Bw3 = Bw3;
			this.H2 = H2;
			this.Htf = Htf;
			this.Htf2 = Htf2;
			this.Hf = Hf;
			this.Hf2 = Hf2;
			this.C = C;
			this.C2 = C2;
			this.O = O;
			this.H3 = H3;
			this.Phase1 = Phase1;
			this.Phase2 = Phase2;
		}

		/// <summary>
		/// Identifies the shape type rather than any single value: it is parsed once when the type
		/// is initialized and shared by every instance.
		/// </summary>
		public static readonly Guid Id = Guid.Parse("{6b44dc60-5165-4ac7-9e1d-5fca997f600e}");

		/// <summary>
		/// Starting instance with every dimension and Phase1 at zero and Phase2 at 1. Because the
		/// record is immutable, variants come from a with-expression such as Default with { Bw =
		/// 0.3 }, which leaves Default itself unchanged.
		/// </summary>
		public static readonly ShapeConcreteCompositeBox1 Default = new(
			Bw: default,
			Bw2: default,
			Bw3: default,
			H2: default,
			Htf: default,
			Htf2: default,
			Hf: default,
			Hf2: default,
			C: default,
			C2: default,
			O: default,
			H3: default,
			Phase1: default,
			Phase2: 1);

		/// <summary>
		/// One entry per material slot, both concrete; the array is static, so every instance
		/// shares the same one.
		/// </summary>
		public static readonly MaterialSlotType[] MaterialSlots = [
			MaterialSlotType.Concrete,
			MaterialSlotType.Concrete
		];

		/// <summary>
		/// Read once when the type is initialized, so it keeps whatever text the resource lookup
		/// returned at that moment.
		/// </summary>
		public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamBox1;

		public double Bw { get; init; }

		public double Bw2 { get; init; }

		public double Bw3 { get; init; }

		public double H2 { get; init; }

		public double Htf { get; init; }

		public double Htf2 { get; init; }

		public double Hf { get; init; }

		public double Hf2 { get; init; }

		public double C { get; init; }

		public double C2 { get; init; }

		public double O { get; init; }

		public double H3 { get; init; }

		public int Phase1 { get; init; }

		public int Phase2 { get; init; }

		/// <summary>
		/// Ignores the formatter and every dimension, so all instances get the same name.
		/// </summary>
		public string GetDefaultName(CssStringFormatter f) =>
			"Cross-Section";

		/// <summary>
		/// For Default this yields "ShapeConcreteCompositeBox1 { Bw = 0, Bw2 = 0, ..., Phase1 = 0,
		/// Phase2 = 1 }". The space before the closing brace is always added because PrintMembers
		/// always returns true.
		/// </summary>
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("ShapeConcreteCompositeBox1");
			builder.Append(" { ");
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}

		private bool PrintMembers(StringBuilder builder)
		{
			// Throws InsufficientExecutionStackException, instead of overflowing the stack, when
			// the stack is nearly exhausted.
			System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("Bw = ");
			// double.ToString() follows the current culture, so 0.5 may print as "0,5"; this text
			// is meant for display, not for parsing back.
			builder.Append(this.Bw.ToString());
			builder.Append(", Bw2 = ");
			builder.Append(this.Bw2.ToString());
			builder.Append(", Bw3 = ");
			builder.Append(this.Bw3.ToString());
			builder.Append(", H2 = ");
			builder.Append(this.H2.ToString());
			builder.Append(", Htf = ");
			builder.Append(this.Htf.ToString());
			builder.Append(", Htf2 = ");
			builder.Append(this.Htf2.ToString());
			builder.Append(", Hf = ");
			builder.Append(this.Hf.ToString());
			builder.Append(", Hf2 = ");
			builder.Append(this.Hf2.ToString());
			builder.Append(", C = ");
			builder.Append(this.C.ToString());
			builder.Append(", C2 = ");
			builder.Append(this.C2.ToString());
			builder.Append(", O = ");
			builder.Append(this.O.ToString());
			builder.Append(", H3 = ");
			builder.Append(this.H3.ToString());
			builder.Append(", Phase1 = ");
			builder.Append(this.Phase1.ToString());
			builder.Append(", Phase2 = ");
			builder.Append(this.Phase2.ToString());
			return true;
		}

		public override int GetHashCode()
		{
			// Starts from the record's runtime type, then folds in each member in declaration
			// order as hash * -1521134295 + member hash. The multiplication wraps on overflow
			// without throwing. Reordering the members changes every hash, so hash values should
			// not be persisted.
			int hashCode = global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.EqualityContract);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Bw);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Bw2);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Bw3);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.H2);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Htf);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Htf2);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Hf);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Hf2);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.C);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.C2);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.O);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.H3);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(this.Phase1);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(this.Phase2);
			return hashCode;
		}

		/// <summary>
		/// Returns true at once for the same reference and false for null. Otherwise it compares
		/// the type and then each member in declaration order, stopping at the first difference.
		/// Doubles are compared with double.Equals, so two NaN values count as equal, which keeps
		/// this consistent with GetHashCode.
		/// </summary>
		public bool Equals(ShapeConcreteCompositeBox1? other)
		{
			return ((object)this == (object?)other) || ((other is not null)
				&& (this.EqualityContract == other.EqualityContract)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Bw, other.Bw)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Bw2, other.Bw2)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Bw3, other.Bw3)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.H2, other.H2)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Htf, other.Htf)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Htf2, other.Htf2)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Hf, other.Hf)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Hf2, other.Hf2)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.C, other.C)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.C2, other.C2)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.O, other.O)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.H3, other.H3)
				&& global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(this.Phase1, other.Phase1)
				&& global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(this.Phase2, other.Phase2));
		}

		/// <summary>
		/// Serves with-expressions: every member is copied first, and the expression's initializers
		/// then overwrite only the properties they name.
		/// </summary>
		private ShapeConcreteCompositeBox1(ShapeConcreteCompositeBox1 original)
		{
			this.Bw = original.Bw;
			this.Bw2 = original.Bw2;
			this.Bw3 = original.Bw3;
			this.H2 = original.H2;
			this.Htf = original.Htf;
			this.Htf2 = original.Htf2;
			this.Hf = original.Hf;
			this.Hf2 = original.Hf2;
			this.C = original.C;
			this.C2 = original.C2;
			this.O = original.O;
			this.H3 = original.H3;
			this.Phase1 = original.Phase1;
			this.Phase2 = original.Phase2;
		}

		/// <summary>
		/// Yields the members in constructor order, so positional patterns and deconstructing
		/// assignments must list all fourteen values in that order.
		/// </summary>
		public void Deconstruct(out double Bw, out double Bw2, out double Bw3, out double H2, out double Htf, out double Htf2, out double Hf, out double Hf2, out double C, out double C2, out double O, out double H3, out int Phase1, out int Phase2)
		{
			Bw = this.Bw;
			Bw2 = this.Bw2;
			Bw3 = this.Bw3;
			H2 = this.H2;
			Htf = this.Htf;
			Htf2 = this.Htf2;
			Hf = this.Hf;
			Hf2 = this.Hf2;
			C = this.C;
			C2 = this.C2;
			O = this.O;
			H3 = this.H3;
			Phase1 = this.Phase1;
			Phase2 = this.Phase2;
		}
	}
}
