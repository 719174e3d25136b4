/*
 * Turns the screen's aspect ratio into a width at an 800-unit base height, plus that width's ratio
 * to 480, caching both; a 1080x1920 screen gives 450 and 0.9375.
 */
using UnityEngine;

public class Helper {
	public const int BaseScreenWidth = 480;
	public const int BaseScreenHeight = 800;


	private static int _screenHeight;
	private static int _screenWidth = 0;
	public static int screenWidth {
		get {
			if (_screenWidth == 0) {
				_screenWidth = (int)((float)Screen.width / Screen.height * BaseScreenHeight);
			}
			return _screenWidth;
		}
	}

	private static float _stretchWidth;
	public static float stretchWidth {
		get {
			if (_stretchWidth == 0) {
				_stretchWidth = (float)screenWidth / BaseScreenWidth;
			}
			return _stretchWidth;
		}
	}

}
