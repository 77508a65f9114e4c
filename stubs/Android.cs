// Stand-in for the engine's bridge to the Android device (AndroidJavaClass, AndroidJavaObject).
// There is no device: objects keep their class name and the calls made on them, and a void call,
// such as the activity's "startActivity", prints itself with its arguments.
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject {
		protected string className;
		List<string> calls = new List<string>();

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		// Returns the object called on, as the intent's builder calls do.
		public T Call<T>(string methodName, params object[] args) {
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			return (T)(object)this;
		}

		public void Call(string methodName, params object[] args) {
			Debug.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString() { return className + (calls.Count > 0 ? " " + string.Join(" ", calls) : ""); }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName) {
			if (typeof(T) == typeof(string)) {
				return (T)(object)(className + "." + fieldName);
			}
			return (T)(object)new AndroidJavaObject(fieldName);
		}
	}
}
