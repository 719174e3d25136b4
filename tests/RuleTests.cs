using UnityEngine;
using Xunit;

/// <summary>
/// The rules of a move that the jobs rest on.
/// </summary>
public class RuleTests : GameTest {
	[Fact]
	public void WallsAndNumbersThatDoNotMakeTenBlockAMove () {
		StartGame ("StepMode");
		Board (". 3 W .", ". . 2 4", ". 6 . .", ". . . .", "1 . . 5");
		Run ("swipe right");
		Assert.Equal (new[] { ". 3 W .", ". . 2 4", ". . 6 .", ". . . .", ". 1 . 5" }, Host.Cells ());
	}

	/// <summary>
	/// Seed 1 puts the tunnels at row 2 column 4, on the right edge, and row 4 column 2.
	/// </summary>
	[Fact]
	public void TunnelsLetABoxOutBesideTheOtherOrPushItBack () {
		StartGame ("StepMode");
		// Into the edge tunnel toward the edge: out beside the other tunnel.
		Board (". . . .", ". . 3 T", ". . . .", ". T . .", ". . . .");
		Run ("swipe right");
		Assert.Equal (new[] { ". . . .", ". . . T", ". . . .", ". T 3 .", ". . . ." }, Host.Cells ());

		// The cell beside the other tunnel is taken: pushed back.
		Board (". . . .", ". . 3 T", ". . . .", ". T 1 2", ". . . .");
		Run ("swipe right");
		Assert.Equal (new[] { ". . . .", ". . 3 T", ". . . .", ". T 1 2", ". . . ." }, Host.Cells ());

		// The cell beside the other tunnel is off the board: pushed back, with the box behind.
		Board (". . . .", ". . . T", ". . . .", "4 T . .", ". . . .");
		Run ("swipe right");
		Assert.Equal (new[] { ". . . .", ". . . T", ". . . .", "4 T . .", ". . . ." }, Host.Cells ());
	}
}
