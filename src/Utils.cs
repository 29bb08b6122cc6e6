using UnityEngine;

public class Utils
{

	public static float percX(float valX) // Don't forget to pass a Float Value...
	{
		// Scales from an 800x480 layout. For example, x = 400 on a 1920-wide screen gives 960.
		float valPerc = (valX / 800f) * 100f;
		return (valPerc / 100f) * Screen.width;
	}
	
	public static float percY(float valY)
	{
		float valPerc = (valY / 480f) * 100f;
		return (valPerc / 100f) * Screen.height;
	}

	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown (KeyCode.Escape);
	}

		/// <summary>
		/// Same result as percX; getY likewise matches percY.
		/// </summary>
		public static float getX(float valX) // Don't forget to pass a Float Value...
		{
				float valPerc = (valX / 800f) * 100f;
				return (valPerc / 100f) * Screen.width;
		}
	
		public static float getY(float valY)
		{
				float valPerc = (valY / 480f) * 100f;
				return (valPerc / 100f) * Screen.height;
		}
}
