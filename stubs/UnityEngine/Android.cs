// Stand-in of the engine's bridge to Java (AndroidJavaObject, AndroidJavaClass): a call by name
// reaches the stand-in of the Java plugin class that carries that class name in [JavaClass].
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Names the Java class that a plugin stand-in plays.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class JavaClassAttribute : Attribute
	{
		public readonly string Name;
		public JavaClassAttribute(string name) { Name = name; }
	}

	public class AndroidJavaObject : IDisposable
	{
		static Dictionary<string, Type> javaClasses;
		readonly Type type;
		readonly object instance;

		public AndroidJavaObject(string className, params object[] args) : this(className)
		{
			instance = Activator.CreateInstance(type, args);
		}

		protected AndroidJavaObject(string className)
		{
			if (javaClasses == null)
				javaClasses = typeof(AndroidJavaObject).Assembly.GetTypes()
					.Where(t => t.GetCustomAttribute<JavaClassAttribute>() != null)
					.ToDictionary(t => t.GetCustomAttribute<JavaClassAttribute>().Name);
			if (!javaClasses.TryGetValue(className, out type))
				throw new Exception("java.lang.ClassNotFoundException: " + className);
		}

		public void Call(string methodName, params object[] args) { Invoke(instance, methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)Invoke(instance, methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Invoke(null, methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return (T)Invoke(null, methodName, args); }

		public T GetStatic<T>(string fieldName)
		{
			return (T)type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static).GetValue(null);
		}

		object Invoke(object target, string methodName, object[] args)
		{
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			// Takes the first public method with that name and argument count and ignores the
			// argument types, whereas Unity's bridge looks the Java method up by a signature built
			// from the arguments' types.
			MethodInfo method = type.GetMethods(flags).FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			if (method == null)
				throw new Exception("java.lang.NoSuchMethodError: " + type.GetCustomAttribute<JavaClassAttribute>().Name + "." + methodName);
			return method.Invoke(target, args);
		}

		/// <summary>
		/// Does nothing here, while in Unity it releases the reference to the Java object.
		/// </summary>
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
