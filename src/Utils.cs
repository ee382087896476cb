/*
 * Scales positions from an 800 by 480 layout to the real screen, so getX(400) is 640 at width
 * 1280; percX and percY compute the same as getX and getY.
 */
using UnityEngine;

public class Utils 
{
	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape );
	}
	
	public static float getX(float valX)
	{
		float X = (valX/800)*100;
		return ((X/100)*Screen.width);
	}
	
	public static float getY(float valY)
	{
		float Y = (valY/480)*100;
		return ((Y/100)*Screen.height);
	}
	
	
		public static float percX(float valX)
	{
		float X = (valX/800)*100;
		return ((X/100)*Screen.width);
	}
	
	public static float percY(float valY)
	{
		float Y = (valY/480)*100;
		return ((Y/100)*Screen.height);
	}
}
