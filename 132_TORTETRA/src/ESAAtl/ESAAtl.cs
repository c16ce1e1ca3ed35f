/*
 * Declares a delegate type for factories that create an object from a System.Type.
 */
using System;
namespace ESAAtl
{
    public delegate Object TNewESA(System.Type Type_rclsid) ;
}
