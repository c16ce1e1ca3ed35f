using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace GALVENO.Common.Reflection
{
	/// <summary>
	/// Work done through reflection: copying the values of one object onto another, and loading an
	/// assembly of the application and making an object of a class named in it.
	/// </summary>
	public static class ReflectionTools
	{
		/// <summary>
		/// Copies every public property that <paramref name="source"/> can read onto the property of
		/// the same name that <paramref name="target"/> can write and whose type takes the value.
		/// The target's setters run, so it notes its own changes; indexers are not copied.
		/// </summary>
		public static void CopyProperties(object source, object target)
		{
			Type targetType = target.GetType();
			foreach (PropertyInfo sourceProperty in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!sourceProperty.CanRead || sourceProperty.GetIndexParameters().Length > 0)
				{
					continue;
				}

				PropertyInfo targetProperty = targetType.GetProperty(sourceProperty.Name, BindingFlags.Public | BindingFlags.Instance);
				if (targetProperty == null || !targetProperty.CanWrite || targetProperty.GetSetMethod() == null
					|| targetProperty.GetIndexParameters().Length > 0
					|| !targetProperty.PropertyType.IsAssignableFrom(sourceProperty.PropertyType))
				{
					continue;
				}

				targetProperty.SetValue(target, sourceProperty.GetValue(source, null), null);
			}
		}

		/// <summary>
		/// Loads the assembly of the given name (with or without ".dll") from the application's
		/// folder.
		/// </summary>
		public static Assembly LoadAssemblyByFileName(string assemblyName)
		{
			string fileName = assemblyName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) || assemblyName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)
				? assemblyName
				: assemblyName + ".dll";
			return Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
		}

		/// <summary>
		/// Makes an object of the class <paramref name="className"/> (its full name) of the assembly
		/// <paramref name="assemblyName"/>, loaded already or from the application's folder, with
		/// the constructor that takes <paramref name="args"/>.
		/// </summary>
		public static T CreateInstance<T>(string assemblyName, string className, params object[] args)
		{
			Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName)
				?? LoadAssemblyByFileName(assemblyName);
			Type type = assembly.GetType(className, true);
			return (T)Activator.CreateInstance(type, args);
		}
	}
}
