// Stand-in for the Unity engine's bridge to Android's Java classes (AndroidJavaObject,
// AndroidJavaClass). There is no Java here: a class name finds the stand-in C# class of the same
// namespace and name in stubs/, and calls go to its methods by name. Off Android, as in the
// engine, a class can't be reached.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly object instance;

		internal AndroidJavaObject(object instance) => this.instance = instance;

		public void Call(string methodName, params object[] args) => Invoke(instance.GetType(), instance, methodName, args);

		public void Dispose()
		{
		}

		internal static object Invoke(Type type, object target, string methodName, object[] args) =>
			type.GetMethod(methodName).Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly Type type;

		public AndroidJavaClass(string className) : base(null) =>
			type = Application.platform == RuntimePlatform.Android ? Type.GetType(className, true) : throw new Exception("AndroidJavaClass needs Android: " + className);

		public void CallStatic(string methodName, params object[] args) => Invoke(type, null, methodName, args);

		/// <summary>Wraps what the static method returns.</summary>
		public T CallStatic<T>(string methodName, params object[] args) where T : AndroidJavaObject =>
			(T)new AndroidJavaObject(Invoke(type, null, methodName, args));
	}
}
