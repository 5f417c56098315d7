/*
 * Tests for joystick walking, follow cameras, tap effects, rotators and timed effects. Start loads
 * a scene named after a script or stage, and drag commands push the joystick for a given time. The
 * helpers read the walker named mainChar, its playing clip, and the count of objects whose names
 * end in (Clone). Near compares each axis within 0.5, while the clamp test checks exact steps to
 * 1e-5. A zero Markers count checks that no copy is left behind after a move or tap.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MotionTests : GameTest
{
	/// <summary>
	/// Counts objects whose names end in (Clone), the suffix Unity gives copies made by
	/// Instantiate.
	/// </summary>
	static int Markers() { return Engine.Objects.Count(o => o.name.EndsWith("(Clone)")); }

	static Transform Walker { get { return Obj("mainChar").transform; } }

	static string Clip { get { return Obj("mainChar").animation.playing; } }

	static void Near(float x, float y, float z, Vector3 actual)
	{
		Assert.Equal(x, actual.x, 0.5);
		Assert.Equal(y, actual.y, 0.5);
		Assert.Equal(z, actual.z, 0.5);
	}

	[Fact]
	public void DraggingTheJoystickWalksTheStagesHeroineAndTheCameraFollows()
	{
		// After SpeakFalse, a half-second drag to the right must leave miko2 idle and east of x =
		// 0.5. The character camera must sit 3.5 above and 6.7 behind her, and the host output
		// must report her x to two decimals.
		Start("Stage_06");
		Do("press SpeakFalse", "drag 100 0 0.5", "look chara_miko2");
		GameObject miko = Script<Click_Stage06>().mainchara;
		Assert.Equal("chara_miko2", miko.name);
		Assert.True(miko.transform.position.x > 0.5f);
		Assert.Equal("chara_miko@idel", miko.animation.playing);
		Assert.Equal(0, Markers());
		Near(miko.transform.position.x, 3.5f, -6.7f, Obj("CharaCamera").transform.position);
		Assert.Contains("chara_miko2: shown, position (" + miko.transform.position.x.ToString("F2"), Seen.ToString());
		NoErrors();
	}

	[Theory]
	[InlineData("Stage_09", "chara_miko2", "chara_taro2")]
	[InlineData("Stage_03if", "chara_minami", "chara_miko2")]
	[InlineData("Click_Stage04i", "chara_miko", "chara_minami")]
	public void InAStageOfTwoTheJoystickWalksOnlyTheCharacterPlayed(string scene, string played, string other)
	{
		Start(scene);
		// The first drag moves only the played character, about 1.87 along z. After CHANGE, a drag
		// to the right moves the other character about 1.87 along x and leaves the first where it
		// stopped.
		Do("press SpeakFalse", "drag 0 100 1");
		Near(0, 0, 1.87f, Obj(played).transform.position);
		Assert.Equal(new Vector3(), Obj(other).transform.position);
		Do("press CHANGE", "drag 100 0 1");
		Near(0, 0, 1.87f, Obj(played).transform.position);
		Near(1.87f, 0, 0, Obj(other).transform.position);
		NoErrors();
	}

	[Theory]
	[InlineData("puniCon", "chara_miko@idel")]
	[InlineData("puniCon_bucyo", "chara_bucyo@idel")]
	[InlineData("puniCon_minami", "chara_minami@idel")]
	[InlineData("puniCon_miwa", "chara_miwa@idel")]
	[InlineData("puniCon_runaru", "chara_runaru@idel")]
	[InlineData("puniCon_sio", "chara_neo@idel")]
	[InlineData("puniCon_taro", "chara_taromaru@idel")]
	public void EveryJoystickWalksItsCharacterAndIdlesWithItsOwnClip(string joystick, string idle)
	{
		Start(joystick);
		// Each joystick scene walks mainChar forward past z = 0.3 in 0.5 s and must end on that
		// character's own idle clip.
		Do("drag 0 50 0.5");
		Assert.True(Walker.position.z > 0.3f);
		Assert.Equal(idle, Clip);
		Assert.Equal(0, Markers());
		NoErrors();
	}

	[Theory]
	[InlineData(40, 0, 0.02f, 0)]
	[InlineData(200, 60, 0.04f, 0.03f)]
	[InlineData(-70, -100, -0.035f, -0.04f)]
	public void EachStepIsClampedPerAxis(float dx, float dy, float stepX, float stepZ)
	{
		Start("puniCon");
		// A 0.05 s drag and the resulting position are checked per axis. For example, a drag of
		// (200, 60) gives x 0.04 and z 0.03, (40, 0) gives 0.02 and 0, and (-70, -100) gives
		// -0.035 and -0.04.
		Do($"drag {dx} {dy} 0.05");
		Assert.Equal(stepX, Walker.position.x, 1e-5);
		Assert.Equal(stepZ, Walker.position.z, 1e-5);
	}

	[Fact]
	public void ASecondFingerStopsTheJoystick()
	{
		Start("puniCon");
		// With two fingers down, a drag must move nothing, leave puniCon.flg false and make no
		// copies.
		Do("fingers 2", "drag 100 0 0.5");
		Assert.Equal(new Vector3(), Walker.position);
		Assert.False(Script<puniCon>().flg);
		Assert.Equal(0, Markers());
		NoErrors();
	}

	[Fact]
	public void FollowCamerasKeepTheirOffsetsFromTheCharacter()
	{
		Start("CharaCamera");
		// One frame runs before the first reading: CharaCamera sits at (0, 3.5, -6.7) and camera1
		// at (-4.2, 1.7, -6). After the drag, both must keep those offsets from the walker.
		Engine.Frame();
		Near(0, 3.5f, -6.7f, Obj("CharaCamera").transform.position);
		Near(-4.2f, 1.7f, -6, Obj("camera1").transform.position);
		Do("drag 100 50 0.5");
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
		// Two taps are made 0.2 s apart. At 0.4 s only the copy at the second mouse point (50, 60)
		// remains, and 0.2 s later none is left.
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
		// Euler angles are compared within 0.5 degrees after the given seconds. For example,
		// Loop_rotate reaches z = 90 after 9 s, which is 10 degrees per second.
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
		// State is read at 0.9 s and again at 1.1 s, and null means destroyed.
		// DestroyOnAnimationEnd is already gone at 0.9 s, and EnableTargetAtTime turns target from
		// hidden to shown.
		Do("wait 0.9");
		Assert.Equal(before, State(watched));
		Do("wait 0.2");
		Assert.Equal(after, State(watched));
		NoErrors();
	}
}
