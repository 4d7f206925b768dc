/*
 * Runs Program.Run on scripted input lines and checks the status line it prints for each frame.
 * Play captures Console output, so lines written by Debug.Log fall between the frame lines, and
 * the tests index into that mix.
 */
using System;
using System.IO;
using Vuforia;
using Xunit;

public class ProgramTests {
	static string[] Play(string input) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new StringReader(input));
		return output.ToString().TrimEnd().Split('\n');
	}

	[Fact]
	public void AlphaFallsEachFrame() {
		string[] lines = Play("\n\n");
		Assert.Equal("alpha 0.9, steering (0.0, 0.0, 0.0), camera (0.0, 0.0, -10.0), animation  at 0.00 speed 1, focus FOCUS_MODE_MACRO", lines[0]);
		Assert.StartsWith("alpha 0.8,", lines[1]);
	}

	[Fact]
	public void SliderAndButtonsDriveTheAnimation() {
		string[] lines = Play("slider 0.5\npause\nplay\nback");
		Assert.Contains("Take 001 at 0.50 speed 1,", lines[0]);
		Assert.Contains("speed 0,", lines[1]);
		Assert.Contains("speed 1,", lines[2]);
		Assert.EndsWith("loading FindTarget", lines[3]);
	}

	[Fact]
	public void EscapeQuits() {
		Assert.EndsWith(", quit", Assert.Single(Play("escape\n\n")));
	}

	[Fact]
	public void FocusFailsWithoutMacro() {
		// The device is swapped in before the run and put back before the asserts, so later tests
		// get one with macro again even if an assert fails.
		CameraDevice.Instance = new CameraDevice { hasMacro = false };
		string[] lines = Play("\n");
		CameraDevice.Instance = new CameraDevice();
		Assert.Equal("Failed to set focus mode (unsupported mode).", lines[0]);
		Assert.EndsWith("FOCUS_MODE_NORMAL", lines[1]);
	}

	[Fact]
	public void ClickNamesTheObjectHit() {
		string[] lines = Play("click 540 960\nclick 10 10");
		// A click at 540, 960 is the screen centre, so the ray starts at the camera (0, 0, -10)
		// and runs along +z; the sphere at the origin gives b = -10 and a discriminant of 0.25, so
		// the hit lies 9.5 ahead, and that hit maps back to the screen as (540, 960, 9.5).
		Assert.Equal(new[] { "Steering", "(540.0, 960.0, 9.5)" }, lines[1..3]);
		Assert.StartsWith("alpha", lines[5]);
	}

	[Fact]
	public void GesturesTurnTheModelAndMoveTheCamera() {
		string[] lines = Play("drag 0 540 1000 5 0\ndrag 0 540 100 5 0\nmultidrag 100 50\ndrag 0 540 1000 5 0\npinch 1.1\nup 1\ndrag 0 540 1000 5 0");
		Assert.Contains("steering (0.0, -3.0, 0.0), camera (0.0, 0.0, -10.0)", lines[1]);
		Assert.Contains("steering (0.0, -3.0, 0.0), camera (1.0, -0.5, -10.7)", lines[5]);
		Assert.Contains("steering (0.0, -6.0, 0.0)", lines[8]);
	}

	[Fact]
	public void LiftingASecondFingerLeavesOneTurnADrag() {
		Assert.Contains("steering (0.0, -3.0, 0.0)", Play("up 1\ndrag 0 540 1000 5 0")[2]);
	}
}
