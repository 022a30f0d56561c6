// Stand-in of Unity's engine for the AdBuddiz Android plugin's Java side: every call is logged, no ad is ever shown.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public void Call(string methodName, params object[] args) => Debug.Log("AdBuddiz: " + methodName);

		public T Call<T>(string methodName, params object[] args) => default;

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }

		// The plugin's "instance": the object that takes the calls.
		public T CallStatic<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject();
	}
}
