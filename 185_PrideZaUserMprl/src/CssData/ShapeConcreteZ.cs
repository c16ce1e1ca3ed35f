/*
 * Describes a concrete Z cross-section as an immutable record of six dimensions. It carries a
 * static identity, an all-zero default, one concrete material slot and a localized type name, and
 * record equality compares all six values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PrideZa.Translation;


namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteZ(double H, double Bt, double Bb, double Bw, double Tt, double Tb)
    : ICssShape
{
	public static readonly Guid Id = Guid.Parse("{a944ad0e-5e29-4043-8daa-73e836e5ad49}");
	public static readonly ShapeConcreteZ Default = new ShapeConcreteZ(0, 0, 0, 0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_zshape;

	/// <summary>
	/// The default name uses only H and then Bw, each with no decimals, and passes the text through
	/// f.
	/// </summary>
	public string GetDefaultName(CssStringFormatter f) => f.Format($"Z Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(Bw):F0}");
}
