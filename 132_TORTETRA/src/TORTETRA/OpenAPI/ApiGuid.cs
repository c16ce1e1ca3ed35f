using System;

namespace TORTETRA.OpenAPI
{
	/// <summary>The id of an object of the structure as the automation clients see it; the same value as the analysis model's Guid.</summary>
	public struct ApiGuid : IEquatable<ApiGuid>
	{
		private readonly Guid value;

		public ApiGuid(Guid value)
		{
			this.value = value;
		}

		public ApiGuid(string text) : this(Guid.Parse(text))
		{
		}

		public static implicit operator Guid(ApiGuid id) => id.value;

		public static implicit operator ApiGuid(Guid id) => new ApiGuid(id);

		public bool Equals(ApiGuid other) => this.value == other.value;

		public override bool Equals(object obj) => obj is ApiGuid other && this.Equals(other);

		public override int GetHashCode() => this.value.GetHashCode();

		public override string ToString() => this.value.ToString();
	}

	public static class ApiArrayExtensions
	{
		/// <summary>Number of items of a one-dimensional array (automation clients see arrays as SAFEARRAYs).</summary>
		public static int GetLength(this Array array) => array.Length;
	}
}
