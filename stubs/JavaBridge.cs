// Stand-in for the Android Java plugin bridge: off Android there is no Java side to start, and the
// package name is a fixed setting (the one the game's product ids use).
using UnityEngine;

public class JavaBridge
{
	public static string PackageName = "com.galnevo.happymath";

	public static void StartJavaBridge()
	{
		Debug.Log("JavaBridge: no Android Java side here, nothing to start");
	}

	public static string getPackageName()
	{
		return PackageName;
	}
}
