// Stand-in for the Unity engine: only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine {

	public class MonoBehaviour {
		public static void print(object message) {
			Debug.Log(message);
		}

		public void Invoke(string methodName,float time) {
			// Runs on a pool thread and finds only non-public methods; Unity calls any method on
			// the main thread.
			Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(_ => GetType().GetMethod(methodName,BindingFlags.Instance|BindingFlags.NonPublic).Invoke(this,null));
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string,int> ints=new();

		public static int GetInt(string key,int defaultValue) {
			return ints.GetValueOrDefault(key,defaultValue);
		}

		public static void SetInt(string key,int value) {
			ints[key]=value;
		}
	}

	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel(int level) {
			loadedLevel=level;
			Debug.Log("Loading level "+level);
		}
	}
}
