// Stand-in for the Unity engine and its Android JNI bridge: only the members that the scripts
// and their start call. It renders nothing; each thing it is asked to do prints one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static T Instantiate<T>(T original) where T : Object {
			Debug.Log("Object.Instantiate " + original.name);
			T clone = (T)original.MemberwiseClone();
			clone.name = original.name + "(Clone)";
			return clone;
		}
	}

	public class GameObject : Object {
		List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name) {
			this.name = name;
		}

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			components.Add(component);
			return component;
		}

		// Calls the named method, public or not, on every component that has it.
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, null);
			}
		}
	}

	public class MonoBehaviour : Object {
		public static void print(object message) {
			Debug.Log(message);
		}

		// Runs the coroutine to its end at once: a WaitForSeconds yield just passes.
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) { }
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds(float seconds) { }
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Debug.Log("Application.LoadLevel " + name);
		}

		public static void OpenURL(string url) {
			Debug.Log("Application.OpenURL " + url);
		}
	}

	// The device that the JNI bridge answers for: its display rotation (0-3) and its
	// configuration orientation (0-2), set by the start or a test.
	public static class AndroidDevice {
		public static int rotation;
		public static int orientation;
	}

	// Any Java object that a call reaches stands for what its name says; getRotation answers the
	// device's rotation and a field read its orientation, the only values that are asked for.
	public class AndroidJavaObject : IDisposable {
		public AndroidJavaObject(string javaName) { }

		public T GetStatic<T>(string fieldName) {
			return (T)(object)new AndroidJavaObject(fieldName);
		}

		public T Call<T>(string methodName, params object[] args) {
			if (methodName == "getRotation")
				return (T)(object)AndroidDevice.rotation;
			return (T)(object)new AndroidJavaObject(methodName);
		}

		public T Get<T>(string fieldName) {
			return (T)(object)AndroidDevice.orientation;
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
