// A plain stand-in of the Android device behind Unity's Java bridge, not a device: enough to ask whether an app
// is installed. The apps installed with a launcher are listed, comma-separated, in the environment variable
// DEVICE_APPS (none when it is unset).
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject (string className)
		{
			this.className = className;
		}

		/// <summary>
		/// getLaunchIntentForPackage gives an intent for an installed app and null for any other.
		/// </summary>
		public T Call<T> (string methodName, params object[] args)
		{
			if (methodName == "getPackageManager")
				return (T)(object)new AndroidJavaObject ("android.content.pm.PackageManager");
			if (methodName == "getLaunchIntentForPackage" && Installed ((string)args[0]))
				return (T)(object)new AndroidJavaObject ("android.content.Intent");
			if (methodName == "getLaunchIntentForPackage")
				return default (T);
			throw new Exception (className + " has no method " + methodName);
		}

		static bool Installed (string package)
		{
			return (Environment.GetEnvironmentVariable ("DEVICE_APPS") ?? "").Split (',').Contains (package);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		public T GetStatic<T> (string fieldName)
		{
			if (fieldName != "currentActivity")
				throw new Exception ("no static field " + fieldName);
			return (T)(object)new AndroidJavaObject ("android.app.Activity");
		}
	}
}
