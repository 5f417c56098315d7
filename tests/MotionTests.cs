using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MotionTests : GameTest
{
	static int Markers() { return Engine.Objects.Count(o => o.name.EndsWith("(Clone)")); }

	static Transform Walker { get { return Obj("mainChar").transform; } }

	static string Clip { get { return Obj("mainChar").animation.playing; } }

	static Component Joystick(Type type)
	{
		return Engine.Placeholder("UIcamera2").AddComponent(type);
	}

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

	/// <summary>An effect as a prefab holds it: its fields set before it is first enabled.</summary>
	static T Effect<T>(string name, Action<T> set) where T : Component
	{
		GameObject go = Engine.Placeholder(name);
		go.SetActive(false);
		T effect = go.AddComponent<T>();
		set(effect);
		go.SetActive(true);
		return effect;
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
		GameObject miko = Obj("chara_miko2");
		Do("press SpeakFalse", "click floor");
		Assert.Equal("chara_miko@idel", miko.animation.playing);
		Assert.Equal(0, Markers());
		Press(100, 100);
		Assert.Equal(2, Markers());
		Engine.SetMouse(200, 100);
		Engine.Wait(0.5f);
		Assert.Equal("chara_miko@walk", miko.animation.playing);
		Near(1.2f, 0, 0, miko.transform.position);
		Near(1.2f, 3.5f, -6.7f, Obj("CharaCamera").transform.position);
		Near(100.04f, 100, 0, Obj("UIcamera2").GetComponent<puniCon>().insObj2.transform.position);
		Release();
		Assert.Equal("chara_miko@idel", miko.animation.playing);
		Assert.Equal(0, Markers());
		Near(1.2f, 0, 0, miko.transform.position);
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
		Start("Splash");
		Joystick(joystick);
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
		Start("Splash");
		var stick = (puniCon)Joystick(typeof(puniCon));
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
		Start("Splash");
		var stick = (puniCon)Joystick(typeof(puniCon));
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
		Transform side = Engine.Placeholder("camera1").AddComponent<CharaCamera1>().transform;
		Transform chara = Obj("chaPnt").transform;
		chara.position = new Vector3(1, 0, 0);
		Engine.Frame();
		Near(1, 3.5f, -6.7f, Obj("CharaCamera").transform.position);
		Near(-3.2f, 1.7f, -6, side.position);
		chara.position = new Vector3(-2, 0, 5);
		Engine.Frame();
		Near(-2, 3.5f, -1.7f, Obj("CharaCamera").transform.position);
		Near(-6.2f, 1.7f, -1, side.position);
		NoErrors();
	}

	[Fact]
	public void ATapShowsItsEffectThereForFourTenthsOfASecond()
	{
		Start("Splash");
		Engine.Placeholder("UIcamera").AddComponent<TAP>();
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
	public void RotatorsTurnAtTheirRates(string rotator, string seconds, float x, float y, float z)
	{
		Start(rotator);
		Obj(rotator).transform.rotation = Quaternion.identity;
		Do("wait " + seconds);
		Near(x, y, z, Obj(rotator).transform.eulerAngles);
		NoErrors();
	}

	[Theory]
	[InlineData(true, 45, 90, 0)]
	[InlineData(false, 0, 90, 45)]
	public void RedRotateThisTurnsAboutItsOwnOrTheWorldAxes(bool local, float x, float y, float z)
	{
		Start("Red_rotateThis");
		Script<Red_rotateThis>().local = local;
		Obj("Red_rotateThis").transform.rotation = Quaternion.Euler(0, 90, 0);
		Do("wait 0.5");
		Near(x, y, z, Obj("Red_rotateThis").transform.eulerAngles);
		NoErrors();
	}

	[Fact]
	public void TimedEffectsActWhenTheirTimeIsUp()
	{
		Start("Splash");
		bool told = false;
		Effect<DestroyAtTime>("spark", e => e.destroyTime = 1);
		Effect<DisableAtTime>("flash", e => e.disableTime = 1);
		Effect<EnableTargetAtTime>("timer", e => { e.enableTime = 1; e.target = Engine.Placeholder("door"); e.target.SetActive(false); });
		Effect<DestroyOnAnimationEnd>("burst", e => { e.target.CrossFade("burst"); e.onDestroy += () => told = true; });
		Effect<DestroyOnParticleEnd>("smoke", e => { });
		Do("wait 0.9");
		Assert.All(new[] { "spark", "flash", "burst", "smoke" }, name => Assert.True(Active(name)));
		Assert.False(Active("door"));
		Do("wait 0.2");
		Assert.Null(Obj("spark"));
		Assert.False(Active("flash"));
		Assert.True(Active("door"));
		Assert.Null(Obj("burst"));
		Assert.True(told);
		Assert.Null(Obj("smoke"));
		NoErrors();
	}

	[Fact]
	public void ATimerTurnedOffBeforeItsTimeDoesNotAct()
	{
		Start("Splash");
		Effect<DestroyAtTime>("spark", e => e.destroyTime = 1);
		Effect<DisableAtTime>("flash", e => e.disableTime = 1);
		var timer = Effect<EnableTargetAtTime>("timer", e => { e.enableTime = 1; e.target.SetActive(false); });
		Do("wait 0.5");
		Obj("spark").SetActive(false);
		Obj("flash").SetActive(false);
		timer.enabled = false;
		Do("wait 0.1");
		Assert.Null(Obj("spark"));
		Obj("flash").SetActive(true);
		Do("wait 0.5");
		Assert.True(Active("flash"));
		Assert.False(Active("target"));
		Do("wait 0.6");
		Assert.False(Active("flash"));
		NoErrors();
	}

	[Fact]
	public void DestroyersEndEarlyOnAStoppedAnimatorAndLateOnLiveParticles()
	{
		Start("Splash");
		Effect<DestroyOnAnimationEnd>("burst", e => e.target.CrossFade("burst"));
		Effect<DestroyOnParticleEnd>("smoke", e => e.particle.particleCount = 5);
		Do("wait 0.1");
		Obj("target").GetComponent<ActiveAnimation>().enabled = false;
		Do("wait 0.1");
		Assert.Null(Obj("burst"));
		Do("wait 29.7");
		Assert.True(Active("smoke"));
		Do("wait 0.2");
		Assert.Null(Obj("smoke"));
		NoErrors();
	}
}
