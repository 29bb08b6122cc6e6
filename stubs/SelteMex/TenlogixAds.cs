// A plain stand-in for the SelteMex (Tenlogix) ad SDK: there is no ad server here, so the request
// for the ad settings reports a failure, and each call prints one line saying what it would do.
using UnityEngine;

namespace SelteMex
{
	/// <summary>Receives the answer to the SDK's request for its ad settings.</summary>
	public abstract class GSSNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallFailure(string errorMsg);
		public abstract void NetworkCallSuccess(string data);
	}

	/// <summary>The SDK's request to its server for the ad settings.</summary>
	public class NetworkHandler
	{
		readonly GSSNetworkHandlerDelegate handlerDelegate;

		public NetworkHandler(GSSNetworkHandlerDelegate handlerDelegate)
		{
			this.handlerDelegate = handlerDelegate;
		}

		public void request()
		{
			Debug.Log("ad: would ask the ad server for the ad settings; there is none here");
			handlerDelegate.NetworkCallFailure("no ad server");
		}
	}

	public static class TenlogixAds
	{
		public const int ScreenOrientation_Landscape = 0;
		public static bool tenlogixAdsSdk_initialized;

		public static void setConfig(bool debug, string package, string name, string version, NetworkHandler handler, int orientation)
		{
			tenlogixAdsSdk_initialized = true;
			Debug.Log("ad: would configure the ad SDK for " + package + " " + version);
			handler.request();
		}

		public static void init(string data)
		{
			Debug.Log("ad: would start the ad SDK with " + (data == null ? "no settings" : "settings " + data));
		}
	}
}

/// <summary>The promotion link that the SDK fills from its server; empty here.</summary>
public class MiniADdIcon_script : MonoBehaviour
{
	public static string miniicon_url = "";
}
