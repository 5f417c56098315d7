using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MotionTests : GameTest
{
	static int Markers() { return Engine.Objects.Count(o => o.name.EndsWith("(Clone)")); }

	static Transform Walker { get { return Obj("mainChar").transform; } }

	static string Clip { get { return Obj("mainChar").animation.playing; } }

	static void Press(float x, float y)
	{
		Engine.SetMouse(x, y);
		Engine.SetMouseButton(true, false);
		Engine.Frame();
	}

	static void Release()
	{
		Engine.SetMouseButton(false, true);
		Engine.Frame();
	}

	static void Near(float x, float y, float z, Vector3 actual)
	{
		Assert.Equal(x, actual.x, 0.5);
		Assert.Equal(y, actual.y, 0.5);
		Assert.Equal(z, actual.z, 0.5);
	}

	[Fact]
	public void DraggingInAStageWalksTheHeroineAndReleaseIdlesHer()
	{
		Start("Stage_01");
		Do("press SpeakFalse", "click floor");
		Assert.Equal("chara_miko@idel", Clip);
		Assert.Equal(0, Markers());
		Press(100, 100);
		Assert.Equal(2, Markers());
		Engine.SetMouse(200, 100);
		Engine.Wait(0.5f);
		Assert.Equal("chara_miko@walk", Clip);
		Near(1.2f, 0, 0, Walker.position);
		Near(100.04f, 100, 0, Obj("UIcamera2").GetComponent<puniCon>().insObj2.transform.position);
		Release();
		Assert.Equal("chara_miko@idel", Clip);
		Assert.Equal(0, Markers());
		Near(1.2f, 0, 0, Walker.position);
		NoErrors();
	}

	[Theory]
	[InlineData(typeof(puniCon), "chara_miko@idel")]
	[InlineData(typeof(puniCon_bucyo), "chara_bucyo@idel")]
	[InlineData(typeof(puniCon_minami), "chara_minami@idel")]
	[InlineData(typeof(puniCon_miwa), "chara_miwa@idel")]
	[InlineData(typeof(puniCon_runaru), "chara_runaru@idel")]
	[InlineData(typeof(puniCon_sio), "chara_neo@idel")]
	[InlineData(typeof(puniCon_taro), "chara_taromaru@idel")]
	public void EveryJoystickWalksWithTheOneWalkClipAndIdlesWithItsOwn(Type joystick, string idle)
	{
		Start(joystick.Name);
		Press(100, 100);
		Engine.SetMouse(100, 150);
		Engine.Frame();
		Assert.Equal(2, Markers());
		Assert.Equal("chara_miko@walk", Clip);
		Near(0, 0, 0.04f, Walker.position);
		Release();
		Assert.Equal(idle, Clip);
		Assert.Equal(0, Markers());
		NoErrors();
	}

	[Theory]
	[InlineData(20, 0, 0.02f, 0)]
	[InlineData(100, 30, 0.04f, 0.03f)]
	[InlineData(-70, -100, -0.04f, -0.04f)]
	public void EachStepIsClampedPerAxis(float dx, float dy, float stepX, float stepZ)
	{
		Start("puniCon");
		var stick = Script<puniCon>();
		Press(100, 100);
		Engine.SetMouse(100 + dx, 100 + dy);
		Engine.Frame();
		Assert.Equal(stepX, Walker.position.x, 1e-5);
		Assert.Equal(stepZ, Walker.position.z, 1e-5);
		Near(100 + stepX, 100 + stepZ, 0, stick.insObj2.transform.position);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void ATouchWalksUntilItEndsOrASecondFingerLands(int fingers)
	{
		Start("puniCon");
		var stick = Script<puniCon>();
		Engine.SetMouse(100, 100);
		Engine.SetTouch(TouchPhase.Began);
		Engine.Frame();
		Engine.SetMouse(130, 100);
		Engine.Frame();
		Assert.Equal(2, Markers());
		if (fingers == 1) Engine.SetTouch(TouchPhase.Ended); else Engine.SetTouches(2);
		Engine.Frame();
		Engine.Frame();
		Assert.False(stick.flg);
		Assert.Equal("chara_miko@idel", Clip);
		Assert.Equal(0, Markers());
		Near(0.03f, 0, 0, Walker.position);
		NoErrors();
	}

	[Fact]
	public void FollowCamerasKeepTheirOffsetsFromTheCharacter()
	{
		Start("CharaCamera");
		Engine.Frame();
		Near(0, 3.5f, -6.7f, Obj("CharaCamera").transform.position);
		Near(-4.2f, 1.7f, -6, Obj("camera1").transform.position);
		Press(100, 100);
		Engine.SetMouse(200, 150);
		Engine.Wait(0.5f);
		Release();
		Vector3 chara = Walker.position;
		Assert.NotEqual(new Vector3(), chara);
		Near(chara.x, 3.5f, chara.z - 6.7f, Obj("CharaCamera").transform.position);
		Near(chara.x - 4.2f, 1.7f, chara.z - 6, Obj("camera1").transform.position);
		NoErrors();
	}

	[Fact]
	public void ATapShowsItsEffectThereForFourTenthsOfASecond()
	{
		Start("TAP");
		Engine.SetMouse(30, 40);
		Do("click floor", "wait 0.2");
		Engine.SetMouse(50, 60);
		Do("click floor", "wait 0.2");
		GameObject effect = Assert.Single(Engine.Objects, o => o.name == "objEF(Clone)");
		Near(50, 60, 0, effect.transform.position);
		Do("wait 0.2");
		Assert.Equal(0, Markers());
		NoErrors();
	}

	[Theory]
	[InlineData("Loop_rotate", "9", 0, 0, 90)]
	[InlineData("Loop_rotate2", "1", 0, 18, 0)]
	[InlineData("Role_chara_L", "1", 0, 100, 0)]
	[InlineData("Role_chara_R", "1", 0, 260, 0)]
	[InlineData("Red_rotateThis", "0.5", 46.5f, 0, 0)]
	public void RotatorsTurnAtTheirRates(string rotator, string seconds, float x, float y, float z)
	{
		Start(rotator);
		Do("wait " + seconds);
		Near(x, y, z, Obj(rotator).transform.eulerAngles);
		NoErrors();
	}

	/// <summary>The object's state: null once destroyed, else whether it is active.</summary>
	static bool? State(string name) { return Obj(name) ? Active(name) : null; }

	[Theory]
	[InlineData("DestroyAtTime", "DestroyAtTime", true, null)]
	[InlineData("DisableAtTime", "DisableAtTime", true, false)]
	[InlineData("EnableTargetAtTime", "target", false, true)]
	[InlineData("DestroyOnParticleEnd", "DestroyOnParticleEnd", true, null)]
	[InlineData("DestroyOnAnimationEnd", "DestroyOnAnimationEnd", null, null)]
	public void TimedEffectsActWhenTheirTimeIsUp(string effect, string watched, bool? before, bool? after)
	{
		Start(effect);
		Do("wait 0.9");
		Assert.Equal(before, State(watched));
		Do("wait 0.2");
		Assert.Equal(after, State(watched));
		NoErrors();
	}
}
