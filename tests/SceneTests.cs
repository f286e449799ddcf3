/*
 * Drives the example scene through Frame lines and checks the returned status text or component
 * fields for the buttons, escape, coin motion and colour, the magnet, glow and gizmo. xUnit builds
 * a new SceneTests, and so a new Scene, for each test, but static fields such as the power-up
 * flags keep their values between tests.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests {
	Scene s = new();

	[Fact]
	public void ResumeButtonResumesTheGame () {
		Resum r = s.resume;
		// Clicks where the camera ray meets the resume button at (100, 50, 10).
		s.Frame("down 100 50");
		Assert.True(r.playsound.audio.isPlaying && r.playsound.audio.clip == r.button_click_1 && r.renderer.material.mainTexture == r.image2);
		Assert.Contains("time scale: 1, resume page: False, pause button: True, game over page: False, idle: True", s.Frame("up 100 50"));
		Assert.True(Resum.pausecheck == 1 && r.pauseanimation.activeSelf && r.renderer.material.mainTexture == r.image1);
	}

	[Fact]
	public void GameOverButtonShowsGameOver () {
		s.Frame("down 200 50");
		Assert.Contains("pause button: False, game over page: True", s.Frame("up 200 50"));
		Assert.False(s.over.yesnopage.activeSelf || s.over.diamond_page.activeSelf);
	}

	[Fact]
	public void EscapeLoadsTheHomePage () {
		Assert.StartsWith("level: game,", s.Frame(""));
		Assert.StartsWith("level: homepage,", s.Frame("esc"));
	}

	[Fact]
	public void CoinTurnsByNumEachFrame () {
		s.Frame("");
		// Two frames give 10, that is 5 per frame from num 5.
		Assert.Contains("coin angle: 10,", s.Frame(""));
	}

	[Fact]
	public void ColourSwingsFromRedToGreenAndBack () {
		// lines[2] is frame 3 at time 0.3, and lines[12] is frame 13 at time 1.3.
		var lines = Enumerable.Range(1, 13).Select(frame => s.Frame("")).ToArray();
		Assert.Contains("RGB(0.7, 0.3, 0)", lines[2]);
		Assert.Contains("RGB(0.3, 0.7, 0)", lines[12]);
	}

	[Fact]
	public void MagnetPullsItsLayerInItsField () {
		s.magnet.FieldPosition = new(0, 2, 0);
		// far is 18 from the field centre, beyond radius 10 plus 0.5, and other stays on layer 0,
		// outside the mask, so both keep zero velocity.
		Rigidbody far = s.Body<Rigidbody>(0, 20, 0), other = s.Body<Rigidbody>(0, 3, 0);
		CharacterController walker = s.Body<CharacterController>(0, 4, 0);
		far.gameObject.layer = walker.gameObject.layer = 8;
		Assert.Contains("pulled: (0, -7, 0)", s.Frame(""));
		Assert.Equal(0, far.velocity.y + other.velocity.y);
		Assert.Equal(3.6f, walker.transform.position.y, 3);
	}

	[Fact]
	public void GlowShowsWhileAnyPowerUpIsOn () {
		Assert.False(s.gold.glow.activeSelf);
		for (int power = 0; power < 4; power++) {
			Destory_magnet.powerstart = power == 0;
			Destroy_shield.shield_stop = power == 1;
			Destory_shoesJ.shoespowerstart = power == 2;
			Assert.EndsWith("glow: " + (power < 3), s.Frame(""));
		}
	}

	[Fact]
	public void GizmoIsDrawnAtTheFieldCentre () {
		var output = new System.IO.StringWriter();
		// Captures standard output, where the stub gizmo prints.
		Console.SetOut(output);
		s.magnet.FieldPosition = new(0, 1, 0);
		s.magnet.SendMessage("OnDrawGizmosSelected", SendMessageOptions.RequireReceiver);
		Assert.Equal("wire sphere at (0, 1, 0), radius 10, RGB(1, 0, 0)", output.ToString().Trim());
	}
}
