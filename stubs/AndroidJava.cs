// Stand-in for Unity's bridge to Java (UnityEngine.AndroidJavaObject and AndroidJavaClass): the
// Java class "a.b.C" is the stand-in C# class a.b.C in stubs/, and a call runs its static method
// chosen by name and argument types. A missing class or method throws, as on a phone.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		private readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		// No Java reference is held here, so there is nothing to release.
		public void Dispose()
		{
		}

		public override string ToString()
		{
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		private readonly Type type;

		public AndroidJavaClass(string className) : base(className)
		{
			type = typeof(AndroidJavaClass).Assembly.GetType(className);
			if (type == null)
			{
				throw new TypeLoadException("java.lang.ClassNotFoundException: " + className);
			}
		}

		public void Call(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return (T)Invoke(methodName, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			FieldInfo field = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
			if (field == null)
			{
				throw new MissingFieldException(type.FullName, fieldName);
			}
			return (T)field.GetValue(null);
		}

		// A null argument is a java.lang.Object, as Unity signs it, so it matches no String parameter.
		private object Invoke(string methodName, object[] args)
		{
			Type[] types = Array.ConvertAll(args, arg => arg == null ? typeof(object) : arg.GetType());
			MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static, null, types, null);
			if (method == null)
			{
				throw new MissingMethodException(type.FullName, methodName);
			}
			return method.Invoke(null, args);
		}
	}
}
