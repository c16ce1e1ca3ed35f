/*
 * Holds the fifteen inputs of one cross-section shape with two concrete material slots as an
 * immutable record: thirteen double dimensions and two int phase numbers. A value is built by the
 * positional constructor, or copied by the private copy constructor when a with-expression runs.
 * It is read back through the init-only properties or Deconstruct. Equality, hashing and the text
 * form all walk the members in the constructor's order, so a new member has to be added to every
 * one of those methods, to Default and to both constructors. Static members supply a fixed type
 * Guid, a default instance, the material slots and a display name.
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
	public sealed record ShapeConcreteCompositeIgenT : ICssShape
	{
		/// <summary>
		/// Assigns each argument unchanged and validates nothing, so zero, negative or NaN
		/// dimensions are accepted. Its parameter order is the order Deconstruct returns and the
		/// order Equals, GetHashCode and PrintMembers visit.
		/// </summary>
		public ShapeConcreteCompositeIgenT(double Bbf, double Hbf, double Hbfh, double Bw, double H2, double Htfh, double Htf, double Btf, double Hc, double L, double R, double Hn, double Bn, int Phase1, int Phase2)
		{
			this.Bbf = Bbf;
			this.Hbf = Hbf;
			this.Hbfh = Hbfh;
			this.Bw = Bw;
			this.H2 = H2;
			this.Htfh = Htfh;
			this.Htf = Htf;
			this.Btf = Btf;
			this.Hc = Hc;
			this.L = L;
			this.R = R;
			this.Hn = Hn;
			this.Bn = Bn;
			this.Phase1 = Phase1;
			this.Phase2 = Phase2;
		}

		/// <summary>
		/// One Guid for the whole shape type, parsed once at type initialization and the same for
		/// every instance.
		/// </summary>
		public static readonly Guid Id = Guid.Parse("{778073da-1238-4891-8f58-2df872ce0793}");

		/// <summary>
		/// All thirteen dimensions and Phase1 are zero and Phase2 is 1. For example, Default with {
		/// Hc = 0.2 } copies all fifteen values from Default and then replaces Hc, leaving Default
		/// untouched.
		/// </summary>
		public static readonly ShapeConcreteCompositeIgenT Default = new(
			Bbf: default,
			Hbf: default,
			Hbfh: default,
			Bw: default,
			H2: default,
			Htfh: default,
			Htf: default,
			Btf: default,
			Hc: default,
			L: default,
			R: default,
			Hn: default,
			Bn: default,
			Phase1: default,
			Phase2: 1);

		/// <summary>
		/// Two slots, both concrete, in one static array that every instance shares.
		/// </summary>
		public static readonly MaterialSlotType[] MaterialSlots = [
			MaterialSlotType.Concrete,
			MaterialSlotType.Concrete
		];

		/// <summary>
		/// Captured once at type initialization, so it does not follow any later change in what the
		/// resource lookup would return.
		/// </summary>
		public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamIgenT;

		public double Bbf { get; init; }

		public double Hbf { get; init; }

		public double Hbfh { get; init; }

		public double Bw { get; init; }

		public double H2 { get; init; }

		public double Htfh { get; init; }

		public double Htf { get; init; }

		public double Btf { get; init; }

		public double Hc { get; init; }

		public double L { get; init; }

		public double R { get; init; }

		public double Hn { get; init; }

		public double Bn { get; init; }

		public int Phase1 { get; init; }

		public int Phase2 { get; init; }

		/// <summary>
		/// Neither the formatter nor any dimension affects the result, so every instance shares one
		/// default name.
		/// </summary>
		public string GetDefaultName(CssStringFormatter f) =>
			"Cross-Section";

		/// <summary>
		/// Default prints as "ShapeConcreteCompositeIgenT { Bbf = 0, Hbf = 0, ..., Phase1 = 0,
		/// Phase2 = 1 }". The trailing space comes from PrintMembers always returning true.
		/// </summary>
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("ShapeConcreteCompositeIgenT");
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
			// Throws InsufficientExecutionStackException before the stack runs out, instead of
			// crashing the process with an overflow.
			System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("Bbf = ");
			// Each double is formatted with the current culture, so the decimal separator can
			// differ between machines; the output is for reading, not for round-tripping.
			builder.Append(this.Bbf.ToString());
			builder.Append(", Hbf = ");
			builder.Append(this.Hbf.ToString());
			builder.Append(", Hbfh = ");
			builder.Append(this.Hbfh.ToString());
			builder.Append(", Bw = ");
			builder.Append(this.Bw.ToString());
			builder.Append(", H2 = ");
			builder.Append(this.H2.ToString());
			builder.Append(", Htfh = ");
			builder.Append(this.Htfh.ToString());
			builder.Append(", Htf = ");
			builder.Append(this.Htf.ToString());
			builder.Append(", Btf = ");
			builder.Append(this.Btf.ToString());
			builder.Append(", Hc = ");
			builder.Append(this.Hc.ToString());
			builder.Append(", L = ");
			builder.Append(this.L.ToString());
			builder.Append(", R = ");
			builder.Append(this.R.ToString());
			builder.Append(", Hn = ");
			builder.Append(this.Hn.ToString());
			builder.Append(", Bn = ");
			builder.Append(this.Bn.ToString());
			builder.Append(", Phase1 = ");
			builder.Append(this.Phase1.ToString());
			builder.Append(", Phase2 = ");
			builder.Append(this.Phase2.ToString());
			return true;
		}

		public override int GetHashCode()
		{
			// Seeds with the runtime type's hash, then applies hash = hash * -1521134295 + member
			// hash for each member in declaration order. Integer overflow simply wraps. Any change
			// to member order changes the result, so hashes are only good within one run.
			int hashCode = global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.EqualityContract);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Bbf);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Hbf);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Hbfh);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Bw);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.H2);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Htfh);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Htf);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Btf);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Hc);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.L);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.R);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Hn);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(this.Bn);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(this.Phase1);
			hashCode = (-1521134295 * hashCode) + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(this.Phase2);
			return hashCode;
		}

		/// <summary>
		/// Same reference gives true and null gives false. Otherwise it checks the type and then
		/// the members in order, stopping at the first mismatch. For example, Default against
		/// Default with { Bw = 0.3 } matches Bbf, Hbf and Hbfh and returns false at Bw without
		/// reading the rest. double.Equals treats two NaN values as equal.
		/// </summary>
		public bool Equals(ShapeConcreteCompositeIgenT? other)
		{
			return ((object)this == (object?)other) || ((other is not null)
				&& (this.EqualityContract == other.EqualityContract)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Bbf, other.Bbf)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Hbf, other.Hbf)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Hbfh, other.Hbfh)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Bw, other.Bw)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.H2, other.H2)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Htfh, other.Htfh)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Htf, other.Htf)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Btf, other.Btf)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Hc, other.Hc)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.L, other.L)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.R, other.R)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Hn, other.Hn)
				&& global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(this.Bn, other.Bn)
				&& global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(this.Phase1, other.Phase1)
				&& global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(this.Phase2, other.Phase2));
		}

		/// <summary>
		/// Run by with-expressions: it copies all fifteen members before the expression's
		/// initializers overwrite the ones it names.
		/// </summary>
		private ShapeConcreteCompositeIgenT(ShapeConcreteCompositeIgenT original)
		{
			this.Bbf = original.Bbf;
			this.Hbf = original.Hbf;
			this.Hbfh = original.Hbfh;
			this.Bw = original.Bw;
			this.H2 = original.H2;
			this.Htfh = original.Htfh;
			this.Htf = original.Htf;
			this.Btf = original.Btf;
			this.Hc = original.Hc;
			this.L = original.L;
			this.R = original.R;
			this.Hn = original.Hn;
			this.Bn = original.Bn;
			this.Phase1 = original.Phase1;
			this.Phase2 = original.Phase2;
		}

		/// <summary>
		/// Gives back the members in constructor order, so a positional pattern or deconstructing
		/// assignment needs all fifteen targets in that order.
		/// </summary>
		public void Deconstruct(out double Bbf, out double Hbf, out double Hbfh, out double Bw, out double H2, out double Htfh, out double Htf, out double Btf, out double Hc, out double L, out double R, out double Hn, out double Bn, out int Phase1, out int Phase2)
		{
			Bbf = this.Bbf;
			Hbf = this.Hbf;
			Hbfh = this.Hbfh;
			Bw = this.Bw;
			H2 = this.H2;
			Htfh = this.Htfh;
			Htf = this.Htf;
			Btf = this.Btf;
			Hc = this.Hc;
			L = this.L;
			R = this.R;
			Hn = this.Hn;
			Bn = this.Bn;
			Phase1 = this.Phase1;
			Phase2 = this.Phase2;
		}
	}
}
