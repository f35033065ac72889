// Stand-in for Unity's bridge to the device's Java side (AndroidJavaObject, AndroidJavaClass):
// a class name finds the class of that full name among the loaded assemblies (stubs/Android), and
// calls go to the method of that name with the arguments.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly Type type;
		readonly object instance;

		internal AndroidJavaObject(Type type, object instance)
		{
			this.type = type;
			this.instance = instance;
		}

		public void Call(string methodName, params object[] args) { Invoke(instance, methodName, args); }

		public T Call<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(instance, methodName, args)); }

		public void CallStatic(string methodName, params object[] args) { Invoke(null, methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(null, methodName, args)); }

		object Invoke(object target, string methodName, object[] args)
		{
			MethodInfo method = type.GetMethods().First(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			ParameterInfo[] parameters = method.GetParameters();
			object[] values = args.Select((a, i) => Convert.ChangeType(a, parameters[i].ParameterType)).ToArray();
			return method.Invoke(target, values);
		}

		static T Wrap<T>(object result)
		{
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(result.GetType(), result);
			return (T)result;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(FindClass(className), null)
		{
		}

		static Type FindClass(string className)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(className);
				if (type != null) return type;
			}
			throw new Exception("java.lang.ClassNotFoundException: " + className);
		}
	}
}
