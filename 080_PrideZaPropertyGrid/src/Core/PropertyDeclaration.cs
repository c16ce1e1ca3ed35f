/*
 * Pairs a Property with its PropertyDescriptor and gives the pair value equality: two declarations
 * match when their Property values are equal and their descriptors agree on ControlId, Group and
 * PresentedValueType. Any other descriptor members are ignored. GetHashCode combines the same four
 * values, so hashing stays consistent with Equals in sets and dictionaries.
 */
using PrideZa.PropertyGrid.Common;
using System;

namespace PrideZa.PropertyGrid.Core
{
	internal class PropertyDeclaration : IEquatable<PropertyDeclaration>
	{
		public Property Property { get; }

		public PropertyDescriptor Descriptor { get; }

		public PropertyDeclaration(Property property, PropertyDescriptor descriptor)
		{
			Property = property;
			Descriptor = descriptor;
		}

		public override bool Equals(object? obj)
		{
			return Equals(obj as PropertyDeclaration);
		}

		public bool Equals(PropertyDeclaration? other)
		{
			if (other is null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}

			return Property == other.Property
				&& Descriptor.ControlId == other.Descriptor.ControlId
				&& Descriptor.Group == other.Descriptor.Group
				&& Descriptor.PresentedValueType == other.Descriptor.PresentedValueType;
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(Property, Descriptor.ControlId, Descriptor.Group, Descriptor.PresentedValueType);
		}

		public static bool operator ==(PropertyDeclaration? left, PropertyDeclaration? right)
		{
			// A null left operand equals only a null right operand; otherwise Equals handles a
			// null right operand by returning false.
			if (left is null)
			{
				return right is null;
			}
			else
			{
				return left.Equals(right);
			}
		}

		public static bool operator !=(PropertyDeclaration? left, PropertyDeclaration? right)
		{
			return !(left == right);
		}
	}
}
