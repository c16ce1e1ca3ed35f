/*
 * Gives managed code the fixed sizes of the COM VARIANT, so native code that embeds or passes one
 * keeps its layout. The outer struct is 24 bytes, as a VARIANT is on 64-bit Windows, and each of
 * the sixteen nested unnamed_tag types repeats one identical chain of sizes: a 24-byte explicit
 * union, a 24-byte struct inside it, a 16-byte explicit union inside that, and a 16-byte record.
 * Every level holds one private long at its start, so the declared Size, not the field, sets each
 * width. No type exposes members, so managed code can size, copy or point to them but not read
 * them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Sequential 24-byte layout; an array of these strides 24 bytes, matching the 64-bit VARIANT.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct tagVARIANT
{
	/// <summary>
	/// Sole field; the remaining 16 bytes exist only because of the Size setting.
	/// </summary>
	private long data;

	/// <summary>
	/// Explicit 24-byte union following the VARIANT's outer union; FieldOffset(0) pins its one
	/// field to the first byte.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct unnamed_tag_1
	{
		/// <summary>
		/// Every field of an explicit layout needs an offset; the compiler rejects one declared
		/// without FieldOffset.
		/// </summary>
		[FieldOffset(0)]
		private long data;

		/// <summary>
		/// Sequential 24-byte struct nested in the union, the VARIANT's level holding the type tag
		/// and then the value.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			/// <summary>
			/// Covers the first 8 bytes, where a VARIANT keeps its 2-byte type tag and three
			/// reserved 2-byte words.
			/// </summary>
			private long data;

			/// <summary>
			/// Explicit 16-byte union for the value itself; 24 bytes minus the 8-byte header leaves
			/// exactly these 16.
			/// </summary>
			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				/// <summary>
				/// Pinned at offset 0 so it overlaps the start of every value the union can hold.
				/// </summary>
				[FieldOffset(0)]
				private long data;

				/// <summary>
				/// Sequential 16-byte record, the union's widest case on 64-bit, where two 8-byte
				/// pointers fill it.
				/// </summary>
				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					/// <summary>
					/// Single 8-byte field; Size doubles the record to 16 bytes.
					/// </summary>
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Second copy of the unnamed_tag_1 chain, with identical 24, 24, 16 and 16 byte sizes.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct unnamed_tag_2
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Third repeat of the same nesting; its attribute order differs but its layout does not.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_3
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Fourth copy; its outer union again spans 24 bytes with one field at offset 0.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_4
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Fifth copy; the inner struct again leaves 16 bytes for the value union after an 8-byte
	/// header.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_5
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Sixth copy; sizeof on it yields 24, as on tagVARIANT itself.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_6
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Seventh copy; its 16-byte record matches the two-pointer width of the one in unnamed_tag_1.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct unnamed_tag_7
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Eighth copy; keep its Size values in step with the others when editing any of them.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_8
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Ninth copy, repeating the 24-byte union around a 24-byte struct.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct unnamed_tag_9
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Tenth copy; each level again holds one private long at its start.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_10
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Eleventh copy, with the same sizes at every level as each other unnamed_tag type.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct unnamed_tag_11
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Twelfth copy; its innermost record again reaches 16 bytes through Size alone.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_12
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Thirteenth copy; the explicit unions again pin their field with FieldOffset(0).
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_13
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Fourteenth copy, laid out exactly as unnamed_tag_1 is.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_14
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Fifteenth copy; its 24-byte total again equals the enclosing tagVARIANT's size.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct unnamed_tag_15
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}

	/// <summary>
	/// Sixteenth and last copy, closing the set of identical nested layouts.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct unnamed_tag_16
	{
		[FieldOffset(0)]
		private long data;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct unnamed_struct
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct unnamed_union
			{
				[FieldOffset(0)]
				private long data;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct unnamed_record
				{
					private long data;
				}
			}
		}
	}
}
