// Stand-in for the Singular analytics SDK's Unity class: it only says that it started.
using UnityEngine;

public class SingularSDK
{
	public static void InitializeSingularSDK()
	{
		Debug.Log("[SingularSDK] InitializeSingularSDK");
	}
}
