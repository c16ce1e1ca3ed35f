/*
 * Declares an empty class in this namespace.
 */
namespace vc.cppcli.modopts
{
	class ThisPointer
	{
	}
}
