// Stand-in for the Android Java plugin bridge: off Android there is no Java side to start, and the
// package name is a fixed setting.
using UnityEngine;

public class JavaBridge
{
	public static string PackageName = "com.example.tables";

	public static void StartJavaBridge()
	{
		Debug.Log("JavaBridge: no Android Java side here, nothing to start");
	}

	public static string getPackageName()
	{
		return PackageName;
	}
}
