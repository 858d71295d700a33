/*
 * Checks single scripts on bare objects: transform following, smoothed 2D following, a rolling
 * ball, the oblique near plane, screen edge markers and the banner settings. Each test adds only
 * the components the script reads and runs one or more frames or sends a message. It then reads
 * the result off transforms, matrices or captured console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests : Scene
{
	[Fact]
	public void FollowTransformCopiesPositionAndForward()
	{
		Transform target = new GameObject("cel").transform;
		target.position = new Vector3(1, 2, 3);
		target.forward = new Vector3(1, 0, 0);
		FollowTransform follower = Add<FollowTransform>("kamera");
		follower.targetTransform = target;
		follower.faceForward = true;
		Frame();
		Assert.Equal(target.position, follower.transform.position);
		Assert.Equal(1, follower.transform.forward.x, 4);
	}

	[Fact]
	public void SmoothFollowClosesInOnXAndYAndKeepsZ()
	{
		Transform target = new GameObject("cel").transform;
		target.position = new Vector3(10, -10, 5);
		SmoothFollow2D follower = Add<SmoothFollow2D>("kamera");
		follower.target = target;
		follower.transform.position = new Vector3(0, 0, -3);
		Frame();
		// After one frame x lies strictly between the start and the target, so the follow neither
		// jumps nor stays put.
		Assert.InRange(follower.transform.position.x, 0.5f, 9.5f);
		Frames(20);
		Assert.Equal(10, follower.transform.position.x, 2);
		Assert.Equal(-10, follower.transform.position.y, 2);
		// Z stays at -3, not the target's 5.
		Assert.Equal(-3, follower.transform.position.z);
	}

	[Fact]
	public void BallRollsWithTiltAndTurnsHalfWayForHalfItsCircumference()
	{
		RollABall ball = Add<Rigidbody>("kula").gameObject.AddComponent<RollABall>();
		ball.gameObject.AddComponent<Collider>();
		ball.speed = 100;
		Frame();
		ball.transform.position = new Vector3(0, 0, Mathf.PI / 2);
		Frame();
		// Moving the ball pi / 2 along z must turn it half way, flipping forward to z -1.
		Assert.Equal(-1, ball.transform.forward.z, 3);
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Frame();
		Assert.True(ball.transform.position.z > Mathf.PI / 2);
	}

	[Fact]
	public void ObliqueNearPutsThePlaneOnTheNearPlane()
	{
		Camera camera = Add<Camera>("kamera");
		camera.transform.position = new Vector3(0, 5, -10);
		camera.gameObject.AddComponent<ObliqueNear>().plane = new GameObject("woda").transform;
		camera.gameObject.SendMessage("OnPreCull");
		foreach (Vector3 point in new[] { Vector3.zero, new Vector3(3, 0, 20) })
		{
			Vector3 seen = camera.worldToCameraMatrix.MultiplyPoint(point);
			Vector4 clip = camera.projectionMatrix * new Vector4(seen.x, seen.y, seen.z, 1);
			// Both points lie at y 0, where the new plane object sits, and each must land at clip
			// depth z / w = -1.
			Assert.Equal(-1, clip.z / clip.w, 3);
		}
	}

	[Fact]
	public void BordMarksTheScreenEdgesAtDepthEight()
	{
		MainCamera();
		bord[] markers = { Add<bord>("lewa"), Add<bord>("prawa"), Add<bord>("inna") };
		for (int i = 0; i < 3; i++) markers[i].type = i + 1;
		markers[2].transform.position = new Vector3(0, 1, 0);
		Frame();
		// 8 * tan(pi / 6) * 800 / 480 is about 7.698, the expected distance of each edge marker
		// from the centre.
		float halfWidth = (float)(8 * Math.Tan(Math.PI / 6)) * 800 / 480;
		Assert.Equal(-halfWidth, markers[0].transform.position.x, 3);
		Assert.Equal(halfWidth, markers[1].transform.position.x, 3);
		Assert.Equal(8, markers[1].transform.position.z, 3);
		// Type 3 leaves the marker where it was.
		Assert.Equal(new Vector3(0, 1, 0), markers[2].transform.position);
	}

	[Fact]
	public void AdmobBannerPassesItsSettingsOnAtStart()
	{
		AdmobBanner banner = Add<AdmobBanner>("AdmobBanner");
		banner.publisherId = "pub-1";
		banner.testDevice = "urzadzenie";
		banner.refreshRate = 30;
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Frame();
		// Output is captured for one frame only, and then the console writer is put back.
		Console.SetOut(console);
		Assert.Contains("pub-1", log.ToString());
		Assert.Contains("urzadzenie", log.ToString());
		Assert.Contains("30", log.ToString());
	}
}
