/*
 * Maps the numbers 1 to 9, box types and the blank cart to sprites loaded from Resources, through
 * one static cache shared by every caller, so each path is loaded once. A static flag makes
 * repeated requests for 5 alternate between two sprites, and each instance's Start resets that
 * flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class BoxSprtie : MonoBehaviour {

	static Dictionary<string, Sprite> cachedSpriteDict;
	static bool nextFiveIsBF;

	void Start () {
		nextFiveIsBF = true;
	}
	
	public static Sprite GetNumberSprite(int number) {
		// Numbers outside 1 to 9 get null, so callers must handle a missing sprite.
		if (number == 1)
		    return LoadSprite("Box/valentines/head_frame/ICON_BF01_pilot");
		else if (number == 2)
		    return LoadSprite("Box/valentines/head_frame/ICON_BF02_pilot");
		else if (number == 3)
		    return LoadSprite("Box/valentines/head_frame/ICON_BF03_pilot");
		else if (number == 4)
		    return LoadSprite("Box/valentines/head_frame/ICON_BF04_pilot");
		else if (number == 5) { 
			// The flag flips on every call with 5, so successive calls return BF05, GF05, BF05 and
			// so on.
			if (nextFiveIsBF) {
				nextFiveIsBF = !nextFiveIsBF;
				return LoadSprite("Box/valentines/head_frame/ICON_BF05_pilot");
			} else {
				nextFiveIsBF = !nextFiveIsBF;
				return LoadSprite("Box/valentines/head_frame/ICON_GF05_pilot");
			}
		} else if (number == 6)
		    return LoadSprite("Box/valentines/head_frame/ICON_GF06_pilot");
		else if (number == 7)
		    return LoadSprite("Box/valentines/head_frame/ICON_GF07_pilot");
		else if (number == 8)
		    return LoadSprite("Box/valentines/head_frame/ICON_GF08_pilot");
		else if (number == 9)
		    return LoadSprite("Box/valentines/head_frame/ICON_GF09_pilot");
		else
		    return null;
	}

	public static Sprite GetItemSprite(BoxType type) {
		switch (type) {
		case BoxType.Wall:
			return LoadSprite("Box/loveheartB_1");
		case BoxType.Bomb:
			return LoadSprite("Box/bomb");
		case BoxType.Tunnel:
			return LoadSprite("Box/ping");
		case BoxType.Spring:
			return LoadSprite("Box/spring");
		// Any BoxType not listed here has no sprite and returns null.
		default:
			return null;
		}
	}

	public static Sprite GetEmptyCartSprite() {
		return LoadSprite("Box/box_blank");
	}

	/// <summary>
	/// The dictionary is created on first use, so any public getter may be called before any Start.
	/// </summary>
	private static Sprite LoadSprite (string path) {
		// cache loaded sprite
		if (cachedSpriteDict == null) {
			cachedSpriteDict = new Dictionary<string, Sprite>();
		}

		if (cachedSpriteDict.ContainsKey(path))
			return cachedSpriteDict[path];
		
		// The result is stored even when the load returns null, and later calls for that path
		// return the cached null without loading again.
		cachedSpriteDict.Add(path, Resources.Load<Sprite>(path));
		return cachedSpriteDict[path];
	}
}
