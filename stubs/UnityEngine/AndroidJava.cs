// Stand-in for Unity's bridge to Java (AndroidJavaClass, AndroidJavaObject), which is not rebuilt: a Java
// class name reaches the C# class of that namespace and name among the Android-side stand-ins in stubs/.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly object target;
		readonly Type type;

		internal AndroidJavaObject (object target, Type type) {
			this.target = target;
			this.type = type;
		}

		object Invoke (object on, string methodName, object[] args) {
			args = args.Select (a => a is AndroidJavaObject o ? o.target : a).ToArray ();
			BindingFlags flags = BindingFlags.Public | (on == null ? BindingFlags.Static : BindingFlags.Instance);
			// Picks the first public method with that name and argument count, ignoring argument
			// types; Unity resolves a Java method by its signature.
			MethodInfo method = type.GetMethods (flags).First (m => m.Name == methodName && m.GetParameters ().Length == args.Length);
			return method.Invoke (on, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static T Wrap<T> (object value) {
			return typeof (T) == typeof (AndroidJavaObject) ? (T)(object)new AndroidJavaObject (value, value.GetType ()) : (T)value;
		}

		public void CallStatic (string methodName, params object[] args) {
			Invoke (null, methodName, args);
		}

		public T CallStatic<T> (string methodName, params object[] args) {
			return Wrap<T> (Invoke (null, methodName, args));
		}

		public T GetStatic<T> (string fieldName) {
			return Wrap<T> (type.GetField (fieldName).GetValue (null));
		}

		public T Call<T> (string methodName, params object[] args) {
			return Wrap<T> (Invoke (target, methodName, args));
		}

		/// <summary>
		/// Frees nothing; Unity's Dispose releases the Java reference.
		/// </summary>
		public void Dispose () {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className)
			: base (null, typeof (AndroidJavaClass).Assembly.GetType (className) ?? throw new TypeLoadException ("No Java class " + className)) {
		}
	}
}
