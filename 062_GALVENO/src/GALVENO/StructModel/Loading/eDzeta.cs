/*
 * Declares a three-state internal option separating "not used" from yes and no.
 */
namespace GALVENO.StructModel.Loading
{
	enum eDzeta { notUsed, yes, no };
}
