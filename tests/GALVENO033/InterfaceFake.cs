using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Tests.GALVENO033
{
	/// <summary>
	/// An object of an interface whose members answer from the given table (properties by name,
	/// methods by name with their arguments); a member not in the table answers its type's default.
	/// </summary>
	internal sealed class InterfaceFake<T> : RealProxy where T : class
	{
		private readonly Dictionary<string, Func<object[], object>> members = new Dictionary<string, Func<object[], object>>();

		private InterfaceFake() : base(typeof(T))
		{
		}

		public static T Create(params (string Name, Func<object[], object> Answer)[] answers)
		{
			var fake = new InterfaceFake<T>();
			foreach (var answer in answers)
			{
				fake.members[answer.Name] = answer.Answer;
			}
			return (T)fake.GetTransparentProxy();
		}

		public static (string, Func<object[], object>) Value(string name, object value)
		{
			return (name, args => value);
		}

		public override IMessage Invoke(IMessage msg)
		{
			var call = (IMethodCallMessage)msg;
			var method = (System.Reflection.MethodInfo)call.MethodBase;
			string name = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
			object result = members.TryGetValue(name, out var answer)
				? answer(call.Args)
				: (method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null);
			return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
		}
	}
}
