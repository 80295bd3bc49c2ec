// Stand-in for the Unity Android player's Java bridge (AndroidJavaObject, AndroidJavaClass,
// AndroidJavaProxy), which can't be had here: a Java class name is taken as the full name of a
// C# stand-in class of this folder (JavaSide.cs), whose static members are called by name.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject {}

	public class AndroidJavaClass : AndroidJavaObject
	{
		string className;
		public AndroidJavaClass(string className) { this.className = className; }

		public T GetStatic<T>(string fieldName) { return (T)JavaClass().GetField(fieldName).GetValue(null); }
		public void CallStatic(string methodName, params object[] args) { CallStatic<object>(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return (T)PlayerLoop.Call(JavaClass(), null, methodName, args, true); }

		Type JavaClass()
		{
			Type type = typeof(AndroidJavaClass).Assembly.GetType(className);
			if (type == null) throw new TypeLoadException("No Java class " + className);
			return type;
		}
	}

	public class AndroidJavaProxy
	{
		public readonly string javaInterface;
		public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }
		// The Java side calls back through here: the proxy's own method of that name, private ones included.
		public void Invoke(string methodName, params object[] args) { PlayerLoop.Call(GetType(), this, methodName, args, true); }
	}
}

// Stand-in for Unity's UI module: the SDK files import the namespace and use none of it.
namespace UnityEngine.UI
{
	class Namespace {}
}
