// Part of the console host that stands in for the Unity player: the scenes, built without scene
// files. Each scene is known only as the scripts on its live objects; the builder makes one object
// per script, named after it, and fills its fields with placeholders as the scene would hold them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>Scene name (the LoadLevel string) to the scripts of its live objects, in order.</summary>
	public static readonly Dictionary<string, string[]> Table = new Dictionary<string, string[]>
	{
		["Title"] = new[] { "Title", "StageSaveFlag" },
		["OP"] = new[] { "OP" },
		["stageselect"] = new[] { "Click_Select" },
		["Archive"] = new[] { "Click_Archive" },
		["Hint"] = new[] { "Click_Hint" },
		["Splash"] = new string[0],
		["Stage_00sssio"] = new[] { "Click_Stage00SSsio" },
		["Stage_01"] = new[] { "Click_Stage01" },
		["Stage_01ssif"] = new[] { "Click_Stage01SSif" },
		["Stage_01sio"] = new[] { "Click_Stage01sio" },
		["Stage_02"] = new[] { "Click_Stage02" },
		["Stage_02ss"] = new[] { "Click_Stage02SS" },
		["Stage_02if"] = new[] { "Click_Stage02if", "Passward" },
		["Stage_02sio"] = new[] { "Click_Stage02sio" },
		["Stage_03"] = new[] { "Click_Stage03" },
		["Stage_03sssio"] = new[] { "Click_Stage03SSsio" },
		["Stage_03if"] = new[] { "Click_Stage03if", "Passward2" },
		["Stage_04"] = new[] { "Click_Stage04" },
		["Stage_04ss"] = new[] { "Click_Stage04SS" },
		["Stage_05"] = new[] { "Click_Stage05" },
		["Stage_05taro"] = new[] { "Click_Stage05taro" },
		["Stage_06"] = new[] { "Click_Stage06" },
		["Stage_06ss"] = new[] { "Click_Stage06SS" },
		["Stage_06sstaro"] = new[] { "Click_Stage06SStaro" },
		["Stage_06taro"] = new[] { "Click_Stage06taro" },
		["Stage_07"] = new[] { "Click_Stage07" },
		["Stage_07taro"] = new[] { "Click_Stage07taro" },
		["Stage_08"] = new[] { "Click_Stage08" },
		["Stage_08taro"] = new[] { "Click_Stage08taro" },
		["BAD_01"] = new[] { "Click_StageBAD1" },
		["BAD_02"] = new[] { "Click_StageBAD2" },
		["Stage_09"] = new[] { "Click_Stage09" },
		["Stage_09ss"] = new[] { "Click_Stage09SS" },
		["Stage_10"] = new[] { "Click_Stage10" },
		["Stage_10sssio"] = new[] { "Click_Stage10SSsio" },
		["Stage_11"] = new[] { "Click_Stage11" },
		["Stage_11sio"] = new[] { "Click_Stage11sio" },
		["Stage_12"] = new[] { "Click_Stage12" },
		["Stage_12sio"] = new[] { "Click_Stage12sio" },
		["Stage_EX"] = new[] { "Click_StageEX" },
		["Stage_EX2"] = new[] { "Click_StageEX2" },
		["ED_01"] = new[] { "Click_StageED1" },
		["ED_02"] = new[] { "Click_StageED2" },
		["ED_03"] = new[] { "Click_StageED3" },
		["ED_04"] = new[] { "Click_StageED4" },
		["Gacya_Title"] = new[] { "Gacya_Title", "GacyaFlag", "HouchiPoint" },
		["Gacya_home"] = new[] { "Gacya_home1" },
		["Gacya_gacya"] = new[] { "Gacya_gacya" },
		["Gacya_archive"] = new[] { "Gacya_archive_new" },
		["Gacya_game"] = new[] { "Gacya_game" },
		["Gacya_story"] = new[] { "Gacya_story" },
		["Gacya_story_00"] = new[] { "Gacya_story_00" },
		["Gacya_story_01"] = new[] { "Gacya_story_01" },
		["Gacya_story_02"] = new[] { "Gacya_story_02" },
		["Gacya_story_03"] = new[] { "Gacya_story_03" },
		["Gacya_story_04"] = new[] { "Gacya_story_04" },
		["Gacya_story_05"] = new[] { "Gacya_story_05" },
		["Gacya_story_06"] = new[] { "Gacya_story_06" },
		["Gacya_story_07"] = new[] { "Gacya_story_07" },
		["Gacya_story_08"] = new[] { "Gacya_story_08" },
		["Gacya_story_09"] = new[] { "Gacya_story_09" },
		["Gacya_story_10"] = new[] { "Gacya_story_10" },
		["Gacya_story_11"] = new[] { "Gacya_story_11" },
		["Gacya_story_12"] = new[] { "Gacya_story_12" },
		["Gacya_story_13"] = new[] { "Gacya_story_13" },
		["Gacya_story_14"] = new[] { "Gacya_story_14" },
	};

	/// <summary>
	/// Prefabs the scene's first script instantiates: its field to the script the prefab carries. A prefab
	/// stays out of the running scene; its field `aa` points at the scene's first object, and a field of
	/// the first script's type at that script.
	/// </summary>
	public static readonly Dictionary<string, (string field, string script)[]> Prefabs = new Dictionary<string, (string, string)[]>
	{
		["Gacya_game"] = new[] { ("enemy1", "Enemy1"), ("enemy2", "Enemy2") },
	};

	/// <summary>Miko's six costume slots as her helpers know their colliders: china dress, cat suit, military, nun.</summary>
	static readonly string[] Miko = { null, "china_col", "cat_col", "combat_col", "sister_col", null };

	/// <summary>Taro's six costume slots: the doctor's coat and the waiter's.</summary>
	static readonly string[] Taro = { null, "docter_col", null, "wait_col", null, null };

	/// <summary>
	/// What a scene holds besides its scripts' own objects, as its scene file would: per scene (or a script
	/// started by its class name), objects with a script and the inspector values that join them, and the
	/// objects that start hidden. A value for a field of an engine-object type names the object; a field
	/// may name an array element (`action_col[3]`). The scripts' other fields are filled as usual.
	/// </summary>
	public static readonly Dictionary<string, Part[]> Layout = new Dictionary<string, Part[]>
	{
		// ---- menus ----

		// The icons that Click_Select only ever shows, each for its flag, and the chapter dialog.
		["stageselect"] = Hidden("stagemessage",
			"stageicon_00sio", "stageicon_01if", "stageicon_01sio", "stageicon_02", "stageicon_02if",
			"stageicon_02sio", "stageicon_02ss", "stageicon_03", "stageicon_03if", "stageicon_03sio",
			"stageicon_03sioline", "stageicon_04", "stageicon_04ss", "stageicon_05", "stageicon_05taro",
			"stageicon_06", "stageicon_06ss", "stageicon_06taro", "stageicon_06taross", "stageicon_07",
			"stageicon_07taro", "stageicon_08", "stageicon_08badend", "stageicon_08taro",
			"stageicon_08tarobadend", "stageicon_09", "stageicon_09ss", "stageicon_10", "stageicon_10sio",
			"stageicon_11", "stageicon_11sio", "stageicon_12", "stageicon_12sio", "stageicon_ED01",
			"stageicon_ED02", "stageicon_ED03", "stageicon_EDif", "stageicon_EX", "stageicon_EX2"),
		// The thumbnails that Click_Archive shows for the flags, and the entries its buttons open.
		["Archive"] = Hidden(
			"arc01", "arc02", "arc03", "arc04", "arc05", "arc06", "arc07", "arc08", "arc09", "arc10", "arc11",
			"arc12", "arc_mini01", "arc_mini02", "arc_mini03", "arc_mini04", "arc_mini05", "arc_mini06",
			"arc_mini07", "arc_mini08", "arc_mini09", "arc_mini10", "arc_mini11", "arc_mini12", "chara02",
			"chara03", "chara05", "chara06", "chara07", "chara08", "chara09", "chara10", "chara11", "chara12",
			"mini02", "mini03", "mini04", "mini05", "mini06", "mini07", "mini08", "mini09", "mini10", "mini11"),
		// The hint buttons that Click_Hint shows for the flags, the hints they open and the portrait.
		["Hint"] = Hidden(
			"charapic_face", "hint01", "hint01sio", "hint02", "hint02if", "hint02sio", "hint03", "hint03if",
			"hint04", "hint05", "hint05taro", "hint06", "hint06taro", "hint07", "hint07taro", "hint08",
			"hint08taro", "hint09", "hint10", "hint11", "hint11sio", "hint12", "hint12sio", "hint_01",
			"hint_01sio", "hint_02", "hint_02if", "hint_02sio", "hint_03", "hint_03if", "hint_04", "hint_05",
			"hint_05taro", "hint_06", "hint_06taro", "hint_07", "hint_07taro", "hint_08", "hint_08taro",
			"hint_09", "hint_10", "hint_11", "hint_11sio", "hint_12", "hint_12sio"),

		// The collection's icons, each shown once its capsule is owned.
		["Gacya_archive"] = Hidden(Enumerable.Range(1, 65).Select(i => "icon[" + i + "]").ToArray()),

		// ---- stages 00 to 04 ----

		["Stage_01"] = Parts(
			Walker("UIcamera2", "puniCon", "Click_Stage01", "chara_miko2"),
			new Part("chara_miko2", "Texchange_train"),
			Hidden("stageclear")),
		["Stage_01ssif"] = Parts(Hidden("set2"), Hidden("flame04")),
		["Stage_01sio"] = Parts(
			Costumes("Click_Stage01sio", Miko),
			Walker("UIcamera2", "puniCon_sio", "Click_Stage01sio", "chara_neo"),
			new Part("InBoxFlagON_sio1", "InBoxFlagON_sio", ("num", 1), ("col", "InBoxFlagON_sio1")),
			new Part("InBoxFlagON_sio2", "InBoxFlagON_sio", ("num", 2), ("col", "InBoxFlagON_sio2")),
			Hidden("box"), Under("box", "obj_box"),
			Hidden("stageclear")),
		["Stage_02"] = Parts(
			Costumes("Click_Stage02", Miko),
			Walker("UIcamera2", "puniCon", "Click_Stage02", "chara_miko2"),
			Hidden("stageclear")),
		["Stage_02if"] = Parts(
			Costumes("Click_Stage02if", Miko),
			Walker("UIcamera2", "puniCon_minami", "Click_Stage02if", "chara_minami"),
			Hidden("passbord01"),
			Hidden("stageclear")),
		["Stage_02sio"] = Parts(
			Costumes("Click_Stage02sio", Miko),
			Walker("UIcamera2", "puniCon_sio", "Click_Stage02sio", "chara_neo"),
			Hidden("stageclear")),
		["Stage_03"] = Parts(
			Costumes("Click_Stage03", Miko),
			Walker("UIcamera2", "puniCon", "Click_Stage03", "chara_miko2"),
			Hidden("stageclear")),
		["Stage_03sssio"] = Parts(Hidden("miko")),
		["Stage_03if"] = Parts(
			Costumes("Click_Stage03if", Miko.Concat(Taro).ToArray()),
			new Part("Click_Stage03if", "Click_Stage03if", ("chara_miko", "chara_miko2")),
			new Part("UIcamera2_miko", "puniCon", ("mainChar", "chara_miko2")),
			new Part("UIcamera2_taro", "puniCon_minami", ("mainChar", "chara_minami")),
			Under("miko_set", "UIcamera2_miko"), Under("taro_set", "UIcamera2_taro"),
			new Part("CharaCamera", "CharaCamera", ("chaPnt", "chara_minami")),
			Hidden("passbord01"),
			Hidden("stageclear")),
		["Stage_04"] = Parts(
			Costumes("Click_Stage04", Miko),
			Walker("UIcamera2", "puniCon", "Click_Stage04", "chara_miko2"),
			new Part("FlagBox[0]", "InBoxFlagON", ("num", 0)),
			new Part("FlagBox[1]", "InBoxFlagON", ("num", 1)),
			new Part("FlagBox[2]", "InBoxFlagON", ("num", 2)),
			new Part("FlagBox[3]", "InBoxFlagON", ("num", 3)),
			new Part("FlagBox[4]", "InBoxFlagON", ("num", 4)),
			new Part("FlagBox[5]", "InBoxFlagON", ("num", 5)),
			new Part("FlagBox[6]", "InBoxFlagON", ("num", 6)),
			new Part("FlagBox[7]", "InBoxFlagON", ("num", 7)),
			new Part("InBoxFlagOFF", "InBoxFlagOFF"),
			Hidden("FlagBox[1]"), Hidden("FlagBox[2]"), Hidden("FlagBox[3]"), Hidden("FlagBox[4]"),
			Hidden("FlagBox[5]"), Hidden("FlagBox[6]"), Hidden("FlagBox[7]"),
			Hidden("box"), Under("box", "obj_box"),
			Hidden("stageclear")),
		["Click_Stage04i"] = Parts(
			new Part("UIcamera2", "puniCon", ("mainChar", "chara_miko")),
			new Part("UIcamera3", "puniCon_minami", ("mainChar", "chara_minami")),
			Under("miko_set", "UIcamera2"), Under("minami_set", "UIcamera3"), Hidden("minami_set"),
			new Part("CharaCamera", "CharaCamera", ("chaPnt", "chara_miko")),
			new Part("Open_01", "Open_01"),
			new Part("Open_02", "Open_02"),
			Hidden("carpet"),
			Hidden("stageclear")),

		// ---- stages 05 to 08 and the bad endings ----

		["Stage_05"] = Parts(
			Costumes("Click_Stage05", Miko),
			Walker("UIcamera2", "puniCon", "Click_Stage05", "chara_miko2"),
			new Part("WoodDoor_cat", "WoodDoor_cat", ("catcol", "cat_col")),
			Hidden("chara_cat1"), Hidden("chara_cat2"), Hidden("chara_cat3"), Hidden("stageclear")),
		["Click_Stage05i"] = Parts(
			Walker("UIcamera2", "puniCon", "Click_Stage05i", "chara_miko"),
			new Part("UIcamera3", "puniCon_minami", ("mainChar", "chara_minami")),
			Under("miko_set", "UIcamera2"), Under("minami_set", "UIcamera3"), Hidden("minami_set"),
			Hidden("stageclear")),
		["Stage_05taro"] = Parts(
			Costumes("Click_Stage05taro", Taro),
			Walker("UIcamera2", "puniCon_taro", "Click_Stage05taro", "chara_taro2"),
			Hidden("stageclear")),
		["Stage_06"] = Parts(
			Costumes("Click_Stage06", Miko),
			Walker("UIcamera2", "puniCon", "Click_Stage06", "chara_miko2"),
			new Part("WoodMan_clear", "WoodMan_clear"),
			Hidden("box"), Under("box", "obj_box"), Hidden("stageclear")),
		["Stage_06taro"] = Parts(
			Costumes("Click_Stage06taro", Taro),
			Walker("UIcamera2", "puniCon_taro", "Click_Stage06taro", "chara_taro2"),
			Hidden("stageclear")),
		["Stage_07"] = Parts(
			Costumes("Click_Stage07", Miko),
			Walker("UIcamera2", "puniCon", "Click_Stage07", "chara_miko2"),
			Hidden("stageclear")),
		["Stage_07taro"] = Parts(
			Costumes("Click_Stage07taro", Taro),
			Walker("UIcamera2", "puniCon_taro", "Click_Stage07taro", "chara_taro2"),
			Hidden("stageclear")),
		["Stage_08"] = Parts(
			Costumes("Click_Stage08", Miko),
			Walker("UIcamera2", "puniCon", "Click_Stage08", "chara_miko2"),
			Hidden("stageclear"), Hidden("stageclear2")),
		["Stage_08taro"] = Parts(
			Costumes("Click_Stage08taro", Taro),
			Walker("UIcamera2", "puniCon_taro", "Click_Stage08taro", "chara_taro2"),
			new Part("WoodBox_flower0", "WoodBox_flower0", ("flower", "flower1"), ("shine", "seed1")),
			new Part("WoodBox_flower1", "WoodBox_flower1", ("flower", "flower2"), ("shine", "seed2")),
			new Part("WoodBox_flower2", "WoodBox_flower2", ("flower", "flower3"), ("shine", "seed3")),
			Hidden("box"), Under("box", "obj_box"), Hidden("chara_miko"), Under("chara_miko", "chara_miko2"),
			Hidden("gate02"), Hidden("stageclear"), Hidden("stageclear2")),

		// ---- stages 09 to 11 ----

		["Stage_09"] = Parts(
			Twins("Click_Stage09"),
			new Part("InBoxFlagON_twin1", "InBoxFlagON_twin", ("num", 1), ("col", "InBoxFlagON_twin1")),
			new Part("InBoxFlagON_twin2", "InBoxFlagON_twin", ("num", 2), ("col", "InBoxFlagON_twin2")),
			Hidden("anotheropen"),
			Hidden("stageclear")),

		["Stage_10"] = Parts(
			Twins("Click_Stage10"),
			Hidden("stageclear")),

		["Stage_10sssio"] = Parts(Hidden("ball")),

		["Stage_11"] = Parts(
			Hidden("select01"), Hidden("select02"), Hidden("select03"), Hidden("select04"), Hidden("select05"),
			Hidden("sel_taro"), Hidden("sel_bucyo"), Hidden("sel_runaru"), Hidden("sel_miwa"), Hidden("sel_homare"),
			Hidden("sel_kaicyo"), Hidden("sel_neo"), Hidden("gameend"), Hidden("stageclear")),

		["Stage_11sio"] = Parts(
			Twins("Click_Stage11sio"),
			new Part("sioway_col", "sioway_OPEN"),
			new Part("InBoxFlagON_twin3", "InBoxFlagON_twin", ("num", 3), ("col", "InBoxFlagON_twin3")),
			new Part("InBoxFlagON_twin4", "InBoxFlagON_twin", ("num", 4), ("col", "InBoxFlagON_twin4")),
			Hidden("box"), Under("box", "obj_box"),
			Hidden("stageclear")),

		["Click_Stage09old"] = Parts(
			Walker("UIcamera2", "puniCon", "Click_Stage09old", "chara_miko"),
			new Part("passbord03", "Passward3", ("passbord01", "passbord03")),
			new Part("passbord04", "Passward4", ("passbord01", "passbord04")),
			Hidden("passbord01"), Hidden("passbord02"), Hidden("passbord03"), Hidden("passbord04"),
			Hidden("hikari_N"), Hidden("hikari_S"), Hidden("hikari_E"), Hidden("hikari_W"),
			Hidden("box2"), Hidden("goalgate"), Hidden("goalgate2"), Hidden("stageclear")),

		["Click_Stage10old"] = Parts(
			Hidden("select01"), Hidden("select02"), Hidden("select03"), Hidden("select04"), Hidden("select05"),
			Hidden("sel_taro"), Hidden("sel_bucyo"), Hidden("sel_runaru"), Hidden("sel_miwa"), Hidden("sel_homare"),
			Hidden("gameend"), Hidden("stageclear")),

		["Click_Stage11old"] = Parts(
			Walker("UIcamera2", "puniCon", "Click_Stage11old", "chara_miko"),
			Hidden("stageclear"), Hidden("stageclear2")),

		// ---- stage 12, the extra stages and the endings ----

		["Stage_12"] = Parts(
			Twins("Click_Stage12"),
			new Part("InBoxFlag", "InBoxFlag"),
			new Part("shrine", "InBoxFlagON_twin", ("num", 2), ("col", "shrine")),
			Hidden("chara_homare"),
			Hidden("stageclear")),

		["Stage_12sio"] = Parts(Hidden("gameend"), Hidden("jinrou"), Hidden("stageclear")),

		["Stage_EX"] = Parts(
			Costumes("Click_StageEX", Taro),
			Walker("UIcamera2", "puniCon_taro", "Click_StageEX", "chara_taro2"),
			new Part("Click_StageEX", "Click_StageEX", ("chara_taromaru", "chara_taro2"), ("chara_miko", "chara_miko2"), ("chara_miko_old", "chara_miko2-"),
				("chara_neo_old", "chara_neo-")),
			new Part("WoodBox_flower", "WoodBox_flower", ("flagnum", 1)),
			Hidden("chara_miko2"),
			Hidden("chara_neo"),
			Hidden("stageclear")),

		["Stage_EX2"] = Parts(
			Costumes("Click_StageEX2", Miko),
			Walker("UIcamera2", "puniCon", "Click_StageEX2", "chara_miko2"),
			Hidden("stageclear"),
			Hidden("stageclear2")),

		["Click_StageEX3"] = Parts(
			Twins("Click_StageEX3"),
			new Part("shrine1", "InBoxFlagON_twin", ("num", 1), ("col", "shrine1")),
			new Part("shrine2", "InBoxFlagON_twin", ("num", 2), ("col", "shrine2")),
			Hidden("anotheropen"),
			Hidden("stageclear")),

		["ED_01"] = Parts(Hidden("EDpic")),
		["ED_02"] = Parts(Hidden("EDpic")),
		["ED_03"] = Parts(Hidden("EDpic")),
		["ED_04"] = Parts(Hidden("EDpic")),

		// ---- helpers started by their class name ----
		// No scene here places these: each is joined to the characters its code tests by name, and where
		// the code gives no inspector value (a warp point, a time, a line) the entry gives a plain one.
		["Warpgate"] = Parts(
			new Part("Warpgate", "Warpgate", ("chara", "chara_miko2"), ("chara1", "chara_taro2"), ("chara2", "chara_neo"), ("chara3", "chara_minami"),
				("warp", new Vector3(3, 0, 7)))),
		["Warpgate_frend"] = Parts(
			new Part("Warpgate_frend", "Warpgate_frend", ("chara", "chara_miko2"), ("chara1", "chara_taro2"), ("chara2", "chara_neo"), ("chara3", "chara_minami"),
				("warp", new Vector3(1, 0, 0)), ("warp2", new Vector3(2, 0, 0)))),
		["Warpgate_minami"] = Parts(
			new Part("Warpgate_minami", "Warpgate_minami", ("chara", "chara_miko"), ("chara2", "chara_minami"), ("warp", new Vector3(1, 0, 0)))),
		["Warpgate_gacya"] = Parts(
			new Part("Warpgate_gacya", "Warpgate_gacya", ("chara", "chara_miko"), ("warp", new Vector3(1, 0, 0)))),
		["Warpgate_vol"] = Parts(
			new Part("Warpgate_vol", "Warpgate_vol", ("chara", "chara_miko2"), ("warp", new Vector3(1, 0, 0)), ("warp2", new Vector3(2, 0, 0)))),
		["Warpgate_dark_in"] = Parts(
			new Part("Warpgate_dark_in", "Warpgate_dark_in", ("warp", new Vector3(4, 0, 0))),
			Hidden("darkout")),
		["Warpgate_dark_out"] = Parts(
			new Part("Warpgate_dark_out", "Warpgate_dark_out", ("warp", new Vector3(4, 0, 0)))),
		["Warpstop"] = Parts(
			new Part("Warpstop", "Warpstop", ("mainchara", "chara_miko2"), ("warp", new Vector3(5, 0, 2))),
			Hidden("fadein")),
		["Warpstop_out"] = Parts(
			new Part("Warpstop_out", "Warpstop_out", ("mainchara", "chara_miko"), ("warp", new Vector3(6, 0, 0)))),
		["Warpstop_out_minami"] = Parts(
			new Part("Warpstop_out_minami", "Warpstop_out_minami", ("mainchara", "chara_miko"), ("mainchara2", "chara_minami"), ("warp", new Vector3(6, 0, 0)))),
		["Warpstop_minami"] = Parts(
			new Part("Warpstop_minami", "Warpstop_minami", ("mainchara", "chara_miko"), ("mainchara2", "chara_minami"), ("warp", new Vector3(6, 0, 0)))),
		["Warpstop_minamitrap"] = Parts(
			new Part("Warpstop_minamitrap", "Warpstop_minamitrap", ("mainchara", "chara_miko"), ("mainchara2", "chara_minami"), ("warp", new Vector3(6, 0, 0)))),
		["Warpstop_string"] = Parts(
			new Part("Warpstop_string", "Warpstop_string", ("mainchara", "chara_miko2"), ("mainchara2", "chara_taro2"), ("mainchara3", "chara_neo"),
				("warp", new Vector3(6, 0, 0)), ("serifu", "line 1"), ("serifu2", "line 2"), ("serifu3", "line 3"))),
		["Warpstop_string1"] = Parts(
			new Part("Warpstop_string1", "Warpstop_string1", ("mainchara", "chara_miko2"), ("mainchara2", "chara_taro2"), ("mainchara3", "chara_neo"),
				("warp", new Vector3(6, 0, 0)), ("serifu", "line 1"), ("serifu2", "line 2"), ("serifu3", "line 3"))),
		["Warpstop_out1"] = Parts(
			new Part("Warpstop_out1", "Warpstop_out1", ("mainchara", "chara_miko")),
			Hidden("stageclear")),
		["WarpGameover"] = Parts(
			new Part("WarpGameover", "WarpGameover", ("mainchara", "chara_miko")),
			Hidden("gameover")),
		["WarpGameover1"] = Parts(
			new Part("WarpGameover1", "WarpGameover1", ("mainchara", "chara_miko")),
			Hidden("door"),
			Hidden("gameover")),
		["InBoxFlagON_sio"] = Parts(new Part("InBoxFlagON_sio", "InBoxFlagON_sio", ("num", 1))),
		["InBoxFlagON_twin"] = Parts(new Part("InBoxFlagON_twin", "InBoxFlagON_twin", ("num", 3))),
		["InBoxTrue"] = Parts(Hidden("cube")),
		["InBoxWhite"] = Parts(Hidden("cube")),
		["InBoxFlagGhost"] = Parts(Hidden("ghost")),
		["WoodBox_flag"] = Parts(Hidden("flag")),
		["WoodBox_sister"] = Parts(Hidden("flag")),
		["WoodBox_kickspeak"] = Parts(Hidden("speak")),
		["WoodMan_wolf"] = Parts(Hidden("flagon")),
		["Shine_on"] = Parts(
			new Part("Shine_on", "Shine_on", ("chara", "chara_miko2")),
			Hidden("shine")),
		["darkroom"] = Parts(Hidden("black")),
		["Wardopen"] = Parts(Hidden("itempic")),
		["WoodBox_flower"] = Parts(new Part("WoodBox_flower", "WoodBox_flower", ("flagnum", 7), ("flagnum0", 0))),
		["WoodBox_move2"] = Parts(new Part("WoodBox_move2", "WoodBox_move2", ("move", new Vector3(1, 2, 3)))),
		["WoodBox_sister2"] = Parts(Hidden("fadein2")),
		["Texchange_docter"] = Parts(new Part("Texchange_docter", "Texchange_docter", ("val", 1))),
		["Rididbody_on_twin"] = Parts(new Part("Rididbody_on_twin", "Rididbody_on_twin", ("num", 7))),
		["CharaCamera"] = Parts(
			new Part("CharaCamera", "CharaCamera", ("chaPnt", "mainChar")),
			new Part("camera1", "CharaCamera1", ("chaPnt", "mainChar")),
			new Part("UIcamera2", "puniCon")),
		["DestroyAtTime"] = Parts(new Part("DestroyAtTime", "DestroyAtTime", ("destroyTime", 1))),
		["DisableAtTime"] = Parts(new Part("DisableAtTime", "DisableAtTime", ("disableTime", 1))),
		["EnableTargetAtTime"] = Parts(
			new Part("EnableTargetAtTime", "EnableTargetAtTime", ("enableTime", 1)),
			Hidden("target")),

	};

	/// <summary>An object of a scene: its script (on it already, or added) and the values of that script's fields.</summary>
	public sealed record Part(string Object, string Script, params (string field, object value)[] Values)
	{
		public bool Hidden { get; init; }
		/// <summary>The object it lies under, if any.</summary>
		public string Parent { get; init; }
	}

	/// <summary>Objects that the scene holds hidden until the code shows them.</summary>
	static Part[] Hidden(params string[] names) { return names.Select(name => new Part(name, null) { Hidden = true }).ToArray(); }

	/// <summary>Objects that lie under another: hidden while it is.</summary>
	static Part[] Under(string parent, params string[] names) { return names.Select(name => new Part(name, null) { Parent = parent }).ToArray(); }

	static Part[] Parts(params object[] parts)
	{
		return parts.SelectMany(p => p as Part[] ?? new[] { (Part)p }).ToArray();
	}

	/// <summary>
	/// A controller's costume-action colliders, `action_col[slot]`, each named as the helpers that it
	/// reaches test it (null: no helper tests it), all hidden until ACTION shows them.
	/// </summary>
	static Part[] Costumes(string controller, params string[] colliders)
	{
		var values = new List<(string, object)>();
		var parts = new List<Part>();
		for (int slot = 0; slot < colliders.Length; slot++)
		{
			string name = colliders[slot] ?? "action_col[" + slot + "]";
			values.Add(("action_col[" + slot + "]", name));
			parts.AddRange(Hidden(name));
		}
		parts.Insert(0, new Part(controller, controller, values.ToArray()));
		return parts.ToArray();
	}

	/// <summary>
	/// A stage of two: Miko (`chara_miko2`, also the controller's `mainchara`) and Taro (`chara_taro2`), each
	/// walked by the joystick on their `UIcamera2_*` and followed by the camera of their set, which CHANGE
	/// swaps (Taro's starts hidden); each joystick lies under its set, so only the character played walks;
	/// the twelve costume slots, Miko's six then Taro's.
	/// </summary>
	static Part[] Twins(string controller)
	{
		return Parts(
			Costumes(controller, Miko.Concat(Taro).ToArray()),
			new Part(controller, controller, ("mainchara", "chara_miko2"), ("chara_miko", "chara_miko2"), ("chara_taromaru", "chara_taro2")),
			new Part("UIcamera2_miko", "puniCon", ("mainChar", "chara_miko2")),
			new Part("UIcamera2_taro", "puniCon_taro", ("mainChar", "chara_taro2")),
			new Part("miko_set", "CharaCamera", ("chaPnt", "chara_miko2")),
			new Part("taro_set", "CharaCamera", ("chaPnt", "chara_taro2")),
			Under("miko_set", "UIcamera2_miko"), Under("taro_set", "UIcamera2_taro"),
			Hidden("taro_set"));
	}

	/// <summary>
	/// The stage's playable character (the controller's `mainchara`, named as the helpers test it), walked by
	/// the joystick script on its object and followed by the camera.
	/// </summary>
	static Part[] Walker(string joystick, string script, string controller, string character)
	{
		return new[]
		{
			new Part(controller, controller, ("mainchara", character)),
			new Part(joystick, script, ("mainChar", character)),
			new Part("CharaCamera", "CharaCamera", ("chaPnt", character)),
		};
	}

	/// <summary>The object of the scene's first script: where `press METHOD` and `touch NAME` go.</summary>
	public static GameObject First { get; private set; }

	/// <summary>The scripts that make up a scene: from the table, else a class of that name alone.</summary>
	public static Type[] ScriptsOf(string scene)
	{
		if (Table.TryGetValue(scene, out string[] names)) return names.Select(ScriptType).ToArray();
		Type alone = ScriptType(scene);
		return alone == null ? null : new[] { alone };
	}

	static Type ScriptType(string name)
	{
		Type t = typeof(Title).Assembly.GetType(name);
		return t != null && typeof(MonoBehaviour).IsAssignableFrom(t) ? t : null;
	}

	/// <summary>Builds the scene into the world (Awake and OnEnable once all its fields are filled); Start comes with the next frame.</summary>
	public static void Build(string scene)
	{
		Type[] scripts = ScriptsOf(scene);
		First = null;
		if (scripts == null || scripts.Length == 0)
		{
			Engine.Report("scene " + scene + " has no scripts here: an empty scene");
			return;
		}
		Engine.BeginBuild();
		var made = new List<Component>();
		foreach (Type t in scripts)
		{
			var go = new GameObject(t.Name) { placeholder = !Table.ContainsKey(scene) };
			First ??= go;
			made.Add(go.AddComponent(t, -1));
		}
		if (Prefabs.TryGetValue(scene, out var prefabs))
			foreach (var (field, script) in prefabs)
			{
				var prefab = new GameObject(field);
				Engine.Asset(prefab);
				Component p = prefab.AddComponent(ScriptType(script));
				p.GetType().GetField("aa")?.SetValue(p, First);
				foreach (var f in p.GetType().GetFields().Where(f => f.FieldType.IsInstanceOfType(made[0]))) f.SetValue(p, made[0]);
				Engine.Fill(p, 0);
				made[0].GetType().GetField(field).SetValue(made[0], prefab);
			}
		if (Layout.TryGetValue(scene, out Part[] parts))
			foreach (Part part in parts) Place(part, made);
		foreach (Component c in made) Engine.Fill(c, 0);
		Engine.EndBuild();
	}

	static void Place(Part part, List<Component> made)
	{
		GameObject go = Engine.Placeholder(part.Object);
		if (part.Hidden) go.SetActive(false);
		if (part.Parent != null) go.transform.parent = Engine.Placeholder(part.Parent).transform;
		if (part.Script == null) return;
		Type type = ScriptType(part.Script);
		Component c = made.FirstOrDefault(x => x.gameObject == go && x.GetType() == type);
		if (!c)
		{
			c = go.AddComponent(type, -1);
			made.Add(c);
		}
		foreach (var (field, value) in part.Values) Set(c, field, value);
	}

	/// <summary>Sets a field (or an element, `name[i]`) to a value; a name given for an engine object is that object.</summary>
	static void Set(Component c, string field, object value)
	{
		int bracket = field.IndexOf('[');
		string name = bracket < 0 ? field : field.Substring(0, bracket);
		FieldInfo f = c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		Type type = bracket < 0 ? f.FieldType : f.FieldType.GetElementType();
		object v = value is string named && typeof(UnityEngine.Object).IsAssignableFrom(type) ? Named(named, type)
			: Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		if (bracket < 0) { f.SetValue(c, v); return; }
		int index = int.Parse(field.Substring(bracket + 1).TrimEnd(']'), CultureInfo.InvariantCulture);
		var arr = (Array)f.GetValue(c);
		if (arr == null || arr.Length <= index) f.SetValue(c, arr = Engine.Sized(arr, type));
		arr.SetValue(v, index);
	}

	static object Named(string name, Type type)
	{
		GameObject go = Engine.Placeholder(name);
		return type == typeof(GameObject) || type == typeof(UnityEngine.Object) ? go : go.GetComponent(type);
	}
}
