using UnityEngine;
using Xunit;

/// <summary>Cameras.</summary>
public class CameraTests
{
	[Fact]
	public void OrbitTurnsRoundTheTargetWhileTheButtonIsHeld()
	{
		MouseOrbit orbit = Play.Start<MouseOrbit>();
		orbit.target.position = new Vector3(1, 0, 0);
		Play.Do("frames 1", "drag 400 240 500 240");
		Assert.Equal(37.5, orbit.transform.eulerAngles.y, 3);
		Assert.Equal("(-5.09, 0, -7.93)", orbit.transform.position.ToString());
		// With no button held, this axis value must leave the yaw at 37.5, because the orbit turns
		// only while the button is down.
		Player.axes["Mouse X"] = 10;
		Play.Do("frames 1");
		Assert.Equal(37.5, orbit.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void OrbitHoldsThePitchWithinItsLimits()
	{
		MouseOrbit orbit = Play.Start<MouseOrbit>();
		Play.Do("frames 1", "drag 400 0 400 400");
		// eulerAngles reports 0..360, so a negative lower limit such as -20 reads as 340.
		Assert.Equal(360 + orbit.yMinLimit, orbit.transform.eulerAngles.x, 3);
		// An angle past ±360 is first shifted by 360 and then clamped: -400 becomes -40 and clamps
		// to -20, and 400 becomes 40. 200 is only clamped, to 80.
		Assert.Equal(-20, MouseOrbit.ClampAngle(-400, -20, 80));
		Assert.Equal(40, MouseOrbit.ClampAngle(400, -20, 80));
		Assert.Equal(80, MouseOrbit.ClampAngle(200, -20, 80));
	}

	[Fact]
	public void FollowDampsTheHeightTowardTheTopsDistance()
	{
		SmoothFollow follow = Play.Start<SmoothFollow>();
		follow.target.position = new Vector3(2, 1, 5);
		Play.Do("frames 1");
		Assert.Equal("(2, 0.11, 4)", follow.transform.position.ToString());
		Play.Do("wait 5.4");
		Assert.Equal(3.2f, follow.wantedHeight);
		Play.Do("wait 0.4");
		// After 5.8 s the wanted height switches from 3.2 to the target's y of 1 plus 9 / 4.5 plus
		// 2, which is 5.
		Assert.Equal(1 + 9 / 4.5f + 2, follow.wantedHeight);
	}

	[Fact]
	public void ArcadeFollowHoldsItsHeightWithNoOpponent()
	{
		SmoothFollowArcade follow = Play.Start<SmoothFollowArcade>();
		follow.targetpos = null;
		Play.Do("wait 6");
		Assert.Equal(3.2f, follow.wantedHeight);
		follow.targetpos = new GameObject("opponent").transform;
		follow.targetpos.position = new Vector3(0, 0, 3);
		Play.Do("wait 0.4");
		// With the opponent at z 3 the height becomes 9 / 4.5 + 2 = 4, while it held 3.2 for 6 s
		// with no opponent.
		Assert.Equal(9 / 4.5f + 2, follow.wantedHeight);
	}

	[Fact]
	public void LookAtTurnsSmoothlyUnlessTheMouseHoldsIt()
	{
		SmoothLookAt look = Play.Start<SmoothLookAt>();
		Play.Do("frames 1");
		float first = look.transform.eulerAngles.y;
		Assert.InRange(first, 1, 44);
		// The button counts only for the next frame, so the yaw stays frozen for one frame and
		// then eases to 45 over the following 120 frames.
		Player.mouseButtons.Add(0);
		Play.Do("frames 1");
		Assert.Equal(first, look.transform.eulerAngles.y);
		Play.Do("frames 120");
		Assert.Equal(45, look.transform.eulerAngles.y, 2);
		look.smooth = false;
		look.target.position = new Vector3(-3, 0, 3);
		Play.Do("frames 1");
		// Unsmoothed, a target at (-3, 0, 3) gives atan2(-3, 3) = -45°, which eulerAngles reports
		// as 315.
		Assert.Equal(315, look.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TimedObjectIsRemovedAfterItsTimeOut()
	{
		TimedObjectDestructor timed = Play.Start<TimedObjectDestructor>();
		new GameObject("child").transform.parent = timed.transform;
		Play.Do("wait 0.9");
		Assert.True(timed.gameObject);
		Play.Do("wait 0.2");
		// Object's bool conversion is false once the object is destroyed, and the child goes with
		// it because removal recurses through child transforms.
		Assert.False(timed.gameObject);
		Assert.False(GameObject.Find("child"));
	}

	[Fact]
	public void TimedObjectCanLeaveItsChildren()
	{
		TimedObjectDestructor timed = Play.Start<TimedObjectDestructor>();
		timed.detachChildren = true;
		new GameObject("child").transform.parent = timed.transform;
		Play.Do("wait 1");
		Assert.False(timed.gameObject);
		// With detachChildren set, the child outlives its former parent.
		Assert.True(GameObject.Find("child"));
	}
}
