/*
 * Drives the game through the same text commands the host reads, then checks the result through
 * the host's board and panel readouts, the timer label, PlayerPrefs, the reported app events and
 * the captured console log. Each test starts on the home page that the GameTest constructor loads.
 * StartGame seeds the deal, then clicks Play and a mode. Time passes only through wait and the two
 * frames after each command, at a tenth of a second per frame. Board replaces the dealt board with
 * a known one, so the moves and pairs can be predicted.
 */
using System.Linq;
using Muneris.AppEvent;
using Muneris.Takeover;
using Muneris.VirtualStore;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of shared/jobs.md, started as the start starts it.
/// </summary>
public class JobTests : GameTest {
	static readonly Color Orange = new Color (1f, 140f / 255, 0f, 1f);

	[Fact]
	public void BackTwiceOnHomeQuits () {
		Run ("back");
		Assert.Contains ("toast: Press back again to quit", log.ToString ());
		Assert.False (Application.quit);
		Run ("back");
		Assert.True (Application.quit);
	}

	[Fact]
	public void PlayShowsTheModeButtonsAndTheChosenModeTurnsOrange () {
		Run ("click Play");
		Assert.Null (GameObject.Find ("Play"));
		Assert.NotNull (GameObject.Find ("TimeMode"));
		Assert.NotNull (GameObject.Find ("StepMode"));
		// Selecting Mode2 after Mode1 leaves only Mode2 orange, and Mode1's sprite and label go
		// back to white.
		Run ("click Mode1", "click Mode2");
		Assert.Equal (Orange, GameObject.Find ("Mode2Sprite").GetComponent<UISprite> ().color);
		Assert.Equal (Orange, GameObject.Find ("Mode2Label").GetComponent<UILabel> ().color);
		Assert.Equal (Color.white, GameObject.Find ("Mode1Sprite").GetComponent<UISprite> ().color);
		Assert.Equal (Color.white, GameObject.Find ("Mode1Label").GetComponent<UILabel> ().color);
	}

	[Fact]
	public void TimeModeClockCountsUp () {
		StartGame ("TimeMode");
		Assert.Equal ("Play", Application.loadedLevelName);
		Assert.Equal ("Mode1", PlayerPrefs.GetString ("PlayMode"));
		Run ("wait 2");
		Assert.Equal ("0:02", Timer);
		Run ("wait 10");
		Assert.Equal ("0:12", Timer);
	}

	[Fact]
	public void StepModeCountsEverySwipeAndGameContinueGivesTenMore () {
		StartGame ("StepMode");
		Assert.Equal ("Mode2", PlayerPrefs.GetString ("PlayMode"));
		Assert.Equal ("10", Timer);
		// On an empty board no box moves, yet each swipe still counts. Nine swipes take the
		// counter from 10 to 1, and the tenth takes it to 0 and shows NoMoveLeft.
		Board (Empty);
		Swipes (9, "up");
		Assert.Equal ("1", Timer);
		Assert.DoesNotContain ("NoMoveLeft", Host.Panels ());
		Run ("swipe left");
		Assert.Equal ("0", Timer);
		Assert.Contains ("NoMoveLeft", Host.Panels ());
		// GameContinue is a wired button; it restores ten moves and reports continuewithvideo, the
		// only event since the test began.
		Run ("click GameContinue");
		Assert.Equal ("10", Timer);
		Assert.DoesNotContain ("NoMoveLeft", Host.Panels ());
		Assert.Equal (new[] { "continuewithvideo" }, Events);
	}

	[Fact]
	public void BoardIsSetUpWithTenNumbersAndFiveSpecials () {
		StartGame ("StepMode", 5);
		string[] rows = Host.Cells ();
		Assert.Equal (5, rows.Length);
		Assert.All (rows, r => Assert.Equal (4, r.Split (' ').Length));
		// Sorting puts . before digits and digits before letters. The board holds five empty
		// cells, the numbers 1 to 9 with 5 twice, then a bomb, a spring, two tunnels and a wall.
		Assert.Equal (".....1234556789BSTTW", Sorted (rows));
		Assert.Contains ("TutPage", Host.Panels ());
	}

	[Fact]
	public void TwoBoxesThatSumToTenMakeAPair () {
		StartGame ("StepMode");
		Board (". . 3 7", Empty [1], ". . . 4", Empty [3], Empty [4]);
		Transform seven = Holder (1, 4).box;
		// The 3 and the 7 stand side by side and sum to ten. After these two swipes row 1 is
		// empty, while the 4 in row 3 has not moved yet.
		Run ("swipe right", "swipe left");
		Assert.Equal (". . . .", Host.Cells () [0]);
		Assert.Equal (". . . 4", Host.Cells () [2]);
		Assert.Contains ("plays kiss", log.ToString ());
		Assert.Equal ("loveheart_37", seven.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.True (seven.GetComponent<TweenScale> ().enabled);
		// After 1.5 s the pair panel shows, with the bodies for the 7 and the 3. After another 1.5
		// s it closes, and the seven's box tests false because it is destroyed.
		Run ("wait 1.5");
		Assert.Contains ("MatchPair", Host.Panels ());
		Assert.NotNull (GameObject.Find ("Star(Clone)"));
		Assert.Equal ("GF07_body", GameObject.Find ("FemaleBody").GetComponent<UISprite> ().spriteName);
		Assert.Equal ("BF03_body", GameObject.Find ("MaleBody").GetComponent<UISprite> ().spriteName);
		Run ("wait 1.5");
		Assert.DoesNotContain ("MatchPair", Host.Panels ());
		Assert.False (seven);
		Assert.Null (GameObject.Find ("Star(Clone)"));
		Run ("swipe left");
		Assert.Equal (". . 4 .", Host.Cells () [2]);
		// A swipe up that drifts a little to the right goes up.
		GameObject board = GameObject.Find ("GameController");
		Input.mousePosition = new Vector3 (240, 400, 0);
		board.SendMessage ("OnMouseDown");
		// The press and the release differ by 10 across and 100 up, and the 4 moves from row 3 to
		// row 2.
		Input.mousePosition = new Vector3 (250, 500, 0);
		board.SendMessage ("OnMouseUp");
		Assert.Equal (". . 4 .", Host.Cells () [1]);
	}

	[Fact]
	public void SpringThrowsTheBoxAndTheBombDealsAgain () {
		StartGame ("StepMode");
		Board (Empty [0], ". 3 S .", Empty [2], Empty [3], Empty [4]);
		// The spring at row 2, column 3 keeps its type and holds no box after the swipe. The board
		// still has exactly one 3 and the spring.
		Run ("swipe right");
		Assert.Equal ("S", Host.Cells () [1].Split (' ') [2]);
		Assert.Null (Holder (2, 3).box);
		Assert.Equal ("..................3S", Sorted (Host.Cells ()));

		Board (Empty [0], Empty [1], "1 2 6 7", "8 9 B .", Empty [4]);
		// Only the six numbers remain. The bomb's cell turns into a number cell with the blank
		// sprite.
		Run ("swipe right");
		Assert.Equal ("..............126789", Sorted (Host.Cells ()));
		Assert.Equal (BoxType.Number, Holder (4, 3).type);
		Assert.Equal ("box_blank", Holder (4, 3).GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void FivePairsEndTheGameOnceAndReportIt () {
		string[] fivePairs = { ". . 1 9", ". . 2 8", ". . 3 7", ". . 4 6", ". . 5 5" };
		StartGame ("TimeMode");
		// The game is played twice, so the completed count must rise by exactly one per game. 3.5
		// s after the swipe an end line shows. 3 s later the count is stored, and the new count is
		// the only event since the previous game's.
		for (int game = 1; game <= 2; game++) {
			Board (fivePairs);
			Run ("swipe right", "wait 1.5");
			Assert.DoesNotContain ("EndPanel", Host.Panels ());
			Run ("wait 2");
			string line = GameObject.Find ("EndGameLine").GetComponent<UILabel> ().text;
			Assert.Contains (line, new[] { "You Complete Me", "I Love You", "Kiss Kiss", "I Wanna Be Yours", "Crazy For You", "You're The One I Want", "Be Mine", "We're Better Together" });
			Run ("wait 3");
			Assert.Equal (game, PlayerPrefs.GetInt ("GameCompleted"));
			Assert.Equal (new[] { game.ToString () }, Events.Skip (game - 1));
			Run ("click Restart");
			Assert.DoesNotContain ("TutPage", Host.Panels ());
		}
	}

	[Fact]
	public void PauseStopsDraggingAndTheClockUntilContinue () {
		StartGame ("TimeMode");
		Board (Empty [0], Empty [1], ". 3 . .", Empty [3], Empty [4]);
		// While paused, the swipe moves nothing and the clock holds at 0:02 through five seconds.
		// After Continue both resume, so one second later the clock reads 0:03.
		Run ("wait 2", "click Pause", "swipe right", "wait 5");
		Assert.Equal (". 3 . .", Host.Cells () [2]);
		Assert.Equal ("0:02", Timer);
		Assert.Contains ("PauseBox", Host.Panels ());
		Run ("click Continue", "swipe right", "wait 1");
		Assert.Equal (". . 3 .", Host.Cells () [2]);
		Assert.Equal ("0:03", Timer);
		Assert.DoesNotContain ("PauseBox", Host.Panels ());
		GameObject game = GameObject.Find ("GameController");
		// Restart destroys the old controller, so the stored reference tests false, and the new
		// controller starts at 0:00.
		Run ("click Restart");
		Assert.False (game);
		Assert.Equal ("0:00", Timer);
		GameObject audio = GameObject.Find ("AudioController");
		GameObject bgm = GameObject.Find ("BGMController");
		// Going back through MainMenu destroys the audio and music objects that were live during
		// play. The whole stretch reports only featured.
		Run ("click Pause", "click MainMenu");
		Assert.Equal ("HomePage", Application.loadedLevelName);
		Assert.False (audio);
		Assert.False (bgm);
		Assert.Equal (new[] { "featured" }, Events);
	}

	[Fact]
	public void PaidAndVideoContinuesReachTheGameAfterARestart () {
		StartGame ("StepMode");
		Run ("click Restart");
		Board (Empty);
		// The controller kept from the home page must reach the game that the Restart created.
		MunerisController muneris = MunerisController._instance;
		ProductMessage other = new ProductMessage ();
		other.ProductPackageBundles.Add (new ProductPackageBundle { Product = new Product { ProductId = "other" } });
		ProductMessage paid = new ProductMessage ();
		paid.ProductPackageBundles.Add (new ProductPackageBundle { Product = new Product { ProductId = "continue_enabled" } });

		Swipes (10, "up");
		muneris.OnProductMessageReceive (other);
		Run ("wait 0.2");
		Assert.Equal ("0", Timer);
		// A product with another id left the counter at 0; continue_enabled restores ten moves and
		// hides the panel.
		muneris.OnProductMessageReceive (paid);
		Run ("wait 0.2");
		Assert.Equal ("10", Timer);
		Assert.DoesNotContain ("NoMoveLeft", Host.Panels ());

		Swipes (10, "up");
		muneris.OnTakeoverLoaded (new TakeoverEvent { Event = "continuewithvideo" });
		Run ("wait 0.2");
		Assert.Equal ("10", Timer);
		Assert.DoesNotContain ("NoMoveLeft", Host.Panels ());

		Swipes (10, "up");
		// The end of a takeover request restores ten moves too, but the NoMoveLeft panel stays
		// shown.
		muneris.OnTakeoveRequestEnd (new TakeoverEvent { Event = "continuewithvideo" });
		Run ("wait 0.2");
		Assert.Equal ("10", Timer);
		Assert.Contains ("NoMoveLeft", Host.Panels ());
	}

	[Fact]
	public void LaunchIsReportedOnceAndEachClickOnce () {
		StartGame ("StepMode");
		Run ("click Pause", "click MainMenu");
		// AppEvents.reported is shared by the whole test run, so gamelaunch appears once across
		// every launch so far, not once per test.
		Assert.Single (AppEvents.reported, "gamelaunch");
		Run ("click Support", "click PrivacyPolicy", "click MoreApps", "click Privacy");
		Assert.Equal (new[] { "featured", "customersupport", "privacypolicy", "moreapps", "privacypolicy" }, Events);
	}

	[Fact]
	public void LevelSelectSavesThePlayModeAndOpensItsLevel () {
		Assert.Null (GameObject.Find ("Hard"));
		// Timed stores PlayMode as the int 1 and shows Cover. Hard then stores the level name and
		// loads the level named Timed, for which the host builds no scene.
		Run ("click Timed");
		Assert.Equal (1, PlayerPrefs.GetInt ("PlayMode"));
		Assert.NotNull (GameObject.Find ("Cover"));
		Run ("click Hard");
		Assert.Equal ("Hard", PlayerPrefs.GetString ("Level"));
		Assert.Equal ("Timed", Application.loadedLevelName);
		// OddNum opens the Sum level, just as Sum does.
		foreach (string[] c in new[] { new[] { "Rush", "Rush" }, new[] { "Sum", "Sum" }, new[] { "OddNum", "Sum" } }) {
			Host.Launch ();
			Run ("click " + c [0], "click Medium");
			Assert.Equal (c [1], Application.loadedLevelName);
		}
		// A PlayMode saved as text by a mode button reads as 0 and opens Rush.
		Host.Launch ();
		Run ("click Timed", "click Mode1", "click Easy");
		Assert.Equal ("Rush", Application.loadedLevelName);
	}

	[Fact]
	public void HomeButtonGoesHome () {
		StartGame ("TimeMode");
		Run ("click Home");
		Assert.Equal ("HomePage", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("Play"));
	}

	[Fact]
	public void SoundsPlayOnceAndBackgroundMusicSurvivesLoads () {
		Assert.Contains ("plays bgm", log.ToString ());
		GameObject bgm = GameObject.Find ("BGMController");
		StartGame ("TimeMode");
		Assert.True (bgm);
		AudioController.PlayOnce ("kiss1");
		Assert.Contains ("plays kiss1", log.ToString ());
		AudioController.PlayOnce ("kiss9");
		AudioController.PlayOnce ("kiss9");
		// An unknown clip logs its error on every call, so two calls give two lines.
		Assert.Equal (2, log.ToString ().Split ("Error: Cant find audio kiss9").Length - 1);
	}

	[Fact]
	public void UiIsStretchedToTheScreenWidth () {
		Assert.Equal (new Vector3 (1.25f, 1.25f, 1), GameObject.Find ("UI Root").transform.localScale);
		CustomUIStretch width = new GameObject ("WidthOnly").AddComponent<CustomUIStretch> ();
		width.style = CustomUIStretch.Style.WidthOnly;
		CustomUIStretch panel = new GameObject ("ScrollPanel").AddComponent<CustomUIStretch> ();
		panel.style = CustomUIStretch.Style.ScrollPanel;
		// One frame runs Awake and Start on the two new objects, which were made outside any scene
		// build. WidthOnly scales only x, and ScrollPanel scales all three axes.
		Host.Frames (1);
		Assert.Equal (new Vector3 (1.25f, 1, 1), width.transform.localScale);
		Assert.Equal (new Vector3 (1.25f, 1.25f, 1.25f), panel.transform.localScale);
	}

	[Fact]
	public void BoxSpritesComeFromResourcesAndFivesAlternate () {
		// The stub Resources.Load returns an asset only when a file of that name exists under
		// Resources beside the program, so these names depend on those files. Fives alternate
		// between BF05 and GF05, so the third matches the first.
		Assert.Equal ("ICON_BF01_pilot", BoxSprtie.GetNumberSprite (1).name);
		Assert.Equal ("ICON_GF09_pilot", BoxSprtie.GetNumberSprite (9).name);
		string[] fives = { BoxSprtie.GetNumberSprite (5).name, BoxSprtie.GetNumberSprite (5).name, BoxSprtie.GetNumberSprite (5).name };
		Assert.Equal (new[] { "ICON_BF05_pilot", "ICON_GF05_pilot" }, fives.Take (2).OrderBy (n => n));
		Assert.Equal (fives [0], fives [2]);
		Assert.Null (BoxSprtie.GetNumberSprite (0));
		Assert.Null (BoxSprtie.GetNumberSprite (10));
		Assert.Equal ("spring", BoxSprtie.GetItemSprite (BoxType.Spring).name);
		Assert.Null (BoxSprtie.GetItemSprite (BoxType.Number));
		Assert.Equal ("box_blank", BoxSprtie.GetEmptyCartSprite ().name);
	}
}
