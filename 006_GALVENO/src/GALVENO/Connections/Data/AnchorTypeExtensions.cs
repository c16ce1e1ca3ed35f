namespace GALVENO.Connections.Data;

using SyneLin.Connections.Data;


/// <summary>
/// <see cref="AnchorType"/> extension methods
/// </summary>
public static class AnchorTypeExtensions
{
	/// <summary>
	/// Returns true if the anchor type is considered the washer plate or the hook anchor
	/// </summary>
	public static bool IsWasherPlateOrHookAnchor(this AnchorType anchorType)
	{
		// Hook counts here but headed stud does not; compare with IsWasherPlateOrHeadedStudAnchor.
		return anchorType.IsCircularWasherPlateAnchor() || anchorType.IsRectangularWasherPlateAnchor() || anchorType.IsHookAnchor();
	}


    /// <summary>
    /// Returns true if anchor type is considered the washer plate or the headed stud anchor
    /// </summary>
    public static bool IsWasherPlateOrHeadedStudAnchor(this AnchorType anchorType)
    {
        // Same washer plate pair as above, with headed stud in place of hook.
        return anchorType.IsCircularWasherPlateAnchor() || anchorType.IsRectangularWasherPlateAnchor() || anchorType.IsHeadedStudAnchor();
    }

	/// <summary>
	/// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.Hook"/>.
	/// </summary>
	public static bool IsHookAnchor(this AnchorType anchorType)
	{
		return anchorType == AnchorType.Hook;
	}

	/// <summary>
	/// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.Straight"/>.
	/// </summary>
	public static bool IsStraightAnchor(this AnchorType anchorType)
	{
		return anchorType == AnchorType.Straight;
	}

	/// <summary>
	/// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.GeneralAnchor"/>.
	/// </summary>
	public static bool IsGeneralAnchor(this AnchorType anchorType)
	{
		return anchorType == AnchorType.GeneralAnchor;
	}

	/// <summary>
	/// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.Elteza"/>.
	/// </summary>
	public static bool IsEltezaAnchor(this AnchorType anchorType)
	{
		return anchorType == AnchorType.Elteza;
	}


    /// <summary>
    /// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.Reinforcement"/>.
    /// </summary>
    public static bool IsReinforcementAnchor(this AnchorType anchorType)
    {
        return anchorType == AnchorType.Reinforcement;
    }

    /// <summary>
    /// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.HeadedStud"/>.
    /// </summary>
    public static bool IsHeadedStudAnchor(this AnchorType anchorType)
    {
        return anchorType == AnchorType.HeadedStud;
    }

    /// <summary>
    /// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.WasherPlateCircular"/>.
    /// </summary>
    public static bool IsCircularWasherPlateAnchor(this AnchorType anchorType)
    {
        return anchorType == AnchorType.WasherPlateCircular;
    }

    /// <summary>
    /// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.WasherPlateRectangular"/>.
    /// </summary>
    public static bool IsRectangularWasherPlateAnchor(this AnchorType anchorType)
    {
        return anchorType == AnchorType.WasherPlateRectangular;
    }

    /// <summary>
    /// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.WasherPlateRectangular"/> or <see cref="AnchorType.WasherPlateCircular"/>
    /// </summary>
    public static bool IsWasherPlateAnchor(this AnchorType anchorType)
    {
        // Both washer plate shapes; used by the combined checks above as separate calls.
        return anchorType.IsCircularWasherPlateAnchor() || anchorType.IsRectangularWasherPlateAnchor();
    }


    /// <summary>
    /// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.HeadedStud"/> or <see cref="AnchorType.Reinforcement"/>.
    /// </summary>
    public static bool IsHeadedStudOrReinforcementAnchor(this AnchorType anchorType)
    {
        return anchorType.IsHeadedStudAnchor() || anchorType.IsReinforcementAnchor();
    }

	/// <summary>
	/// Returns true if <paramref name="anchorType"/> is <see cref="AnchorType.WasherPlateCircular"/> or <see cref="AnchorType.HeadedStud"/>.
	/// </summary>
	public static bool IsCircularWasherPlateOrHeadedStudAnchor(this AnchorType anchorType)
	{
		// Only the circular washer plate is paired with the headed stud; the rectangular one
		// returns false.
		return anchorType.IsCircularWasherPlateAnchor() || anchorType.IsHeadedStudAnchor();
	}

	/// <summary>
	/// Returns true if anchor is or it considered to be of cast-in type.
	/// </summary>
	public static bool IsCastInAnchor(this AnchorType anchorType)
	{
		// Straight, general and Elteza anchors are the types not treated as cast-in; adding a new
		// cast-in type to the enum needs it listed here.
		return anchorType.IsCircularWasherPlateAnchor() || anchorType.IsRectangularWasherPlateAnchor() || anchorType.IsHookAnchor() || anchorType.IsHeadedStudAnchor() || anchorType.IsReinforcementAnchor();
	}
}
