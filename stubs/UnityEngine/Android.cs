// Stand-in for the Unity engine (UnityEngine): the bridge to Android's Java classes. There is no
// Java here: a Java class name resolves to the C# class of the same full name among the loaded
// assemblies, and its methods are called by name.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly Type type;
		readonly object target;

		internal AndroidJavaObject(Type type, object target)
		{
			this.type = type;
			this.target = target;
		}

		public void Call(string methodName, params object[] args) => Invoke(target, methodName, args);
		public ReturnType Call<ReturnType>(string methodName, params object[] args) => Wrap<ReturnType>(Invoke(target, methodName, args));

		internal object Invoke(object on, string methodName, object[] args)
		{
			var method = type.GetMethods().FirstOrDefault(m => m.Name == methodName && m.IsStatic == (on == null) && m.GetParameters().Length == args.Length);
			if (method == null)
				throw new Exception("java.lang.NoSuchMethodError: " + type.FullName + "." + methodName);
			return method.Invoke(on, args);
		}

		internal static T Wrap<T>(object result) =>
			typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(result.GetType(), result) : (T)result;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(Resolve(className), null)
		{
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) => Wrap<ReturnType>(Invoke(null, methodName, args));

		static Type Resolve(string className) =>
			AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null)
			?? throw new Exception("java.lang.ClassNotFoundException: " + className);
	}
}
