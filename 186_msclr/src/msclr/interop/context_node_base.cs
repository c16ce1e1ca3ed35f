/*
 * Common base of the string context nodes, holding one static flag.
 */
using System.Runtime.CompilerServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }
}
