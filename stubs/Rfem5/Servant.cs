// Stands in for the COM objects of the outside FEM host "RFEM" 5: a servant answers the calls of
// one interop interface with the public methods of the same name of a plain object (the host's
// item in memory); a method the stand-in lacks ends with NotImplementedException.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Rfem5StandIn
{
	internal class Servant : RealProxy
	{
		private readonly object item;

		private Servant(Type face, object item)
			: base(face)
		{
			this.item = item;
		}

		/// <summary>The item seen through the interface T.</summary>
		public static T For<T>(object item)
		{
			return (T)new Servant(typeof(T), item).GetTransparentProxy();
		}

		public override IMessage Invoke(IMessage msg)
		{
			var call = (IMethodCallMessage)msg;
			Type[] types = ((MethodInfo)call.MethodBase).GetParameters().Select(p => p.ParameterType).ToArray();
			MethodInfo method = item.GetType().GetMethod(call.MethodName, types);
			if (method == null)
			{
				return new ReturnMessage(new NotImplementedException(call.MethodBase.DeclaringType.Name + "." + call.MethodName + " is not in the stand-in"), call);
			}
			object[] args = call.Args;
			try
			{
				object result = method.Invoke(item, args);
				return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
			}
			catch (TargetInvocationException e)
			{
				return new ReturnMessage(e.InnerException, call);
			}
		}
	}
}
