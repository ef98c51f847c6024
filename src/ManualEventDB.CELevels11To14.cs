/*
 * Registers the events of the ce_11 to ce_14 containers with an EventManager. It also holds
 * LoadTo, which runs all the loader methods in sequence, and the private helpers every loader
 * uses. Each loader moves through its scene and zooms by reassigning contId. Each helper builds
 * one event type from an ID, a list of parent IDs and a container ID, adds it to the manager and
 * returns it so the caller can adjust it. Finds and applies are linked by tool name, so applies
 * here also wait on finds registered elsewhere.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ручной лоадер событий
/// </summary>
public static partial class ManualEventDB {

	/// <summary>
	/// Загружает в модель данные о событиях в заданных контейнерах
	/// </summary>
	/// <param name="m">Модель, в которую будут загружены данные</param>
	public static void ManualLoader_ce_11_doors(GameLogic.EventManager m)
	{
		// The doors scene holds only the elder comics click and ce_11_zoom_castle_door_available.
		// That auto event waits on ce_11_find_arrow_2 from the elder zoom below.
		String contId = "ce_11_doors";

		AddEvent(m, "ce_11_click_comics_elder_1", null, contId);
		AddAutoEvent(m, "ce_11_zoom_castle_door_available", new List<string>
		{
			"ce_11_find_arrow_2",
		}, contId);
		contId = "ce_11_zoom_basement_door";
		AddAOEvent(m, "ce_11_click_circle", null, contId);
		// ce_11_key comes from ce_11_find_key in ce_11_key_mg, which itself needs both arrow parts
		// applied.
		AddToolApplyEvent(m, "ce_11_apply_basement_key", new List<string>
		{
			"ce_11_click_circle",
		}, contId, "ce_11_key");
		AddAOEvent(m, "ce_11_click_key", new List<string>
		{
			"ce_11_apply_basement_key",
		}, contId);
		// The circle click, key apply, key click and this auto event form one strict chain.
		AddAutoEvent(m, "ce_11_open_link_13", new List<string>
		{
			"ce_11_click_key",
		}, contId);
		contId = "ce_11_zoom_castle_door";
		// ce_13_part has two parts, from ce_13_find_part_1 and ce_13_find_part_2 in the basement
		// zooms, and this apply waits on both.
		AddToolApplyEvent(m, "ce_11_apply_part", null, contId, "ce_13_part");
		// ce_13_key is found in ce_13_skull_ho_1 once its item list is complete.
		AddToolApplyEvent(m, "ce_11_apply_castle_key", new List<string>
		{
			"ce_11_apply_part",
		}, contId, "ce_13_key");
		AddAOEvent(m, "ce_11_click_castle_door_key", new List<string>
		{
			"ce_11_apply_castle_key",
		}, contId);
		AddAutoEvent(m, "ce_11_open_link_12", new List<string>
		{
			"ce_11_click_castle_door_key",
		}, contId);
		contId = "ce_11_zoom_tree";
		// Has no explicit parents, but still waits on any find named ce_06_pincers.
		AddToolApplyEvent(m, "ce_11_apply_pincers", null, contId, "ce_06_pincers");
		// Arrow part 1; part 2 comes from the elder zoom, and ce_11_apply_arrow in ce_11_key_mg
		// waits on both.
		AddToolFindEvent(m, "ce_11_find_arrow_1", new List<string>
		{
			"ce_11_apply_pincers",
		}, contId, "ce_11_arrow", "1");
		// The crest is found in ce_12_zoom_floor. After it come ce_11_find_vitrail_glass and then
		// ce_11_find_zodiac_symbols.
		AddToolApplyEvent(m, "ce_11_apply_crest", null, contId, "ce_12_crest");
		// This find is the only parent of ce_13_open_link_13ho2 and feeds
		// ce_13_apply_vitrial_glass in the cave zoom.
		AddToolFindEvent(m, "ce_11_find_vitrail_glass", new List<string>
		{
			"ce_11_apply_crest",
		}, contId, "ce_11_vitrail_glass");
		AddToolFindEvent(m, "ce_11_find_zodiac_symbols", new List<string>
		{
			"ce_11_find_vitrail_glass",
		}, contId, "ce_11_zodiac_symbols");
		// Six feather events without parents. The counter panel auto event needs all six, and the
		// ce_11_feather find comes two auto events later.
		AddEvent(m, "ce_11_feather_1", null, contId);
		AddEvent(m, "ce_11_feather_2", null, contId);
		AddEvent(m, "ce_11_feather_3", null, contId);
		AddEvent(m, "ce_11_feather_4", null, contId);
		AddEvent(m, "ce_11_feather_5", null, contId);
		AddEvent(m, "ce_11_feather_6", null, contId);
		AddAutoEvent(m, "ce_11_close_feather_counter_panel", new List<string>
		{
			"ce_11_feather_1",
			"ce_11_feather_2",
			"ce_11_feather_3",
			"ce_11_feather_4",
			"ce_11_feather_5",
			"ce_11_feather_6",
		}, contId);
		AddAutoEvent(m, "ce_11_feather_interactive_complete", new List<string>
		{
			"ce_11_close_feather_counter_panel",
		}, contId);
		// The feather found here is what ce_13_apply_feathers in ce_13_zoom_candles waits on.
		AddToolFindEvent(m, "ce_11_find_feather", new List<string>
		{
			"ce_11_feather_interactive_complete",
		}, contId, "ce_11_feather");
		contId = "ce_11_zoom_elder";
		AddEvent(m, "ce_11_comics_elder_1", new List<string>
		{
			"ce_11_click_comics_elder_1",
		}, contId);
		// Arrow part 2 follows the elder comics.
		AddToolFindEvent(m, "ce_11_find_arrow_2", new List<string>
		{
			"ce_11_comics_elder_1",
		}, contId, "ce_11_arrow", "2");
		contId = "ce_11_zoom_find_collection_cat_07";
		// The returned CollectionEvent is hidden from hints in the same expression; the helper has
		// already set this.
		AddCollectionEvent(m, "ce_11_find_collection_cat_07", null, contId).IsVisibleToHint = false;

	}

	/// <summary>
	/// Загружает в модель данные о событиях в заданных контейнерах
	/// </summary>
	/// <param name="m">Модель, в которую будут загружены данные</param>
	public static void ManualLoader_ce_11_key_mg(GameLogic.EventManager m)
	{
		// A three-step container: the arrows are applied, the completion event follows, then the
		// key used at the basement door is found.
		String contId = "ce_11_key_mg";

		AddToolApplyEvent(m, "ce_11_apply_arrow", null, contId, "ce_11_arrow");
		AddEvent(m, "ce_11_key_mg_complete", new List<string>
		{
			"ce_11_apply_arrow",
		}, contId);
		AddToolFindEvent(m, "ce_11_find_key", new List<string>
		{
			"ce_11_key_mg_complete",
		}, contId, "ce_11_key");

	}

	/// <summary>
	/// Загружает в модель данные о событиях в заданных контейнерах
	/// </summary>
	/// <param name="m">Модель, в которую будут загружены данные</param>
	public static void ManualLoader_ce_12_castle_hall(GameLogic.EventManager m)
	{
		String contId = "ce_12_castle_hall";

		// The finishing click needs ce_12_comics_isa_1, which waits on the soul apply, which waits
		// on the fire mirror apply. CE_final_event then follows the click.
		AddAOEvent(m, "ce_12_click_finish_CE", new List<string>
		{
			"ce_12_comics_isa_1",
		}, contId);
		AddToolApplyEvent(m, "ce_12_apply_fire_mirror", null, contId, "ce_13_fire_mirror");
		AddToolApplyEvent(m, "ce_12_apply_soul", new List<string>
		{
			"ce_12_apply_fire_mirror",
		}, contId, "ce_08_soul");
		AddAutoEvent(m, "CE_final_event", new List<string>
		{
			"ce_12_click_finish_CE",
		}, contId);
		contId = "ce_12_zoom_floor";
		// The floor zoom is one chain: crest found, zodiac symbols applied, swapper interactive,
		// solution applied, keyboard interactive, gems found.
		AddToolFindEvent(m, "ce_12_find_crest", null, contId, "ce_12_crest");
		AddToolApplyEvent(m, "ce_12_apply_zodiac_symbols", new List<string>
		{
			"ce_12_find_crest",
		}, contId, "ce_11_zodiac_symbols");
		// Both interactive events are plain events, each placed between two steps of the chain.
		AddEvent(m, "ce_12_zodiak_swapper_interactive", new List<string>
		{
			"ce_12_apply_zodiac_symbols",
		}, contId);
		// ce_13_solution comes from ce_13_find_solution in the basement, which needs the cave zoom
		// finished.
		AddToolApplyEvent(m, "ce_12_apply_solution", new List<string>
		{
			"ce_12_zodiak_swapper_interactive",
		}, contId, "ce_13_solution");
		AddEvent(m, "ce_12_zodiak_keyboard_interactive", new List<string>
		{
			"ce_12_apply_solution",
		}, contId);
		AddToolFindEvent(m, "ce_12_find_gems", new List<string>
		{
			"ce_12_zodiak_keyboard_interactive",
		}, contId, "ce_12_gems");
		contId = "ce_12_zoom_isa";
		// Registered after ce_12_click_finish_CE, which names it as a parent.
		AddEvent(m, "ce_12_comics_isa_1", new List<string>
		{
			"ce_12_apply_soul",
		}, contId);

	}

	/// <summary>
	/// Загружает в модель данные о событиях в заданных контейнерах
	/// </summary>
	/// <param name="m">Модель, в которую будут загружены данные</param>
	public static void ManualLoader_ce_13_basement(GameLogic.EventManager m)
	{
		String contId = "ce_13_basement";

		// ce_13_click_skull alone gates ce_13_open_link_13ho1.
		AddAOEvent(m, "ce_13_click_skull", null, contId);
		AddAutoEvent(m, "ce_13_open_link_13ho1", new List<string>
		{
			"ce_13_click_skull",
		}, contId);
		// Waits on ce_13_zoom_cave_complete, the end of the cave chain registered below.
		AddEvent(m, "ce_13_draw_solutions", new List<string>
		{
			"ce_13_zoom_cave_complete",
		}, contId);
		AddToolFindEvent(m, "ce_13_find_solution", new List<string>
		{
			"ce_13_draw_solutions",
		}, contId, "ce_13_solution");
		// This link depends on ce_11_find_vitrail_glass from the tree zoom in ce_11_doors, not on
		// anything in the basement.
		AddAutoEvent(m, "ce_13_open_link_13ho2", new List<string>
		{
			"ce_11_find_vitrail_glass",
		}, contId);
		contId = "ce_13_zoom_candles";
		// The candle has no parents and is applied in the cave zoom after the glass is clicked.
		AddToolFindEvent(m, "ce_13_find_candle", null, contId, "ce_13_candle");
		// Applying the feathers unlocks the broom find. The broom apply after it has no explicit
		// parent and waits on ce_13_find_broom only through its tool name.
		AddToolApplyEvent(m, "ce_13_apply_feathers", null, contId, "ce_11_feather");
		AddToolFindEvent(m, "ce_13_find_broom", new List<string>
		{
			"ce_13_apply_feathers",
		}, contId, "ce_13_broom");
		AddToolApplyEvent(m, "ce_13_apply_broom", null, contId, "ce_13_broom");
		AddToolFindEvent(m, "ce_13_find_part_1", new List<string>
		{
			"ce_13_apply_broom",
		}, contId, "ce_13_part", "1");
		contId = "ce_13_zoom_cave";
		// The cave is one chain: glass clicked, candle applied, poker applied, part 2 found, ce_11
		// glass applied, then ce_13_zoom_cave_complete.
		AddAOEvent(m, "ce_13_click_glass", null, contId);
		AddToolApplyEvent(m, "ce_13_apply_candle", new List<string>
		{
			"ce_13_click_glass",
		}, contId, "ce_13_candle");
		AddToolApplyEvent(m, "ce_13_apply_poker", new List<string>
		{
			"ce_13_apply_candle",
		}, contId, "ce_09_poker");
		AddToolFindEvent(m, "ce_13_find_part_2", new List<string>
		{
			"ce_13_apply_poker",
		}, contId, "ce_13_part", "2");
		AddToolApplyEvent(m, "ce_13_apply_vitrial_glass", new List<string>
		{
			"ce_13_find_part_2",
		}, contId, "ce_11_vitrail_glass");
		AddAutoEvent(m, "ce_13_zoom_cave_complete", new List<string>
		{
			"ce_13_apply_vitrial_glass",
		}, contId);
		contId = "ce_13_zoom_find_collection_cat_08";
		AddCollectionEvent(m, "ce_13_find_collection_cat_08", null, contId).IsVisibleToHint = false;

	}

	/// <summary>
	/// Загружает в модель данные о событиях в заданных контейнерах
	/// </summary>
	/// <param name="m">Модель, в которую будут загружены данные</param>
	public static void ManualLoader_ce_13_skull_ho_1(GameLogic.EventManager m)
	{
		String contId = "ce_13_skull_ho_1";

		// Nothing in this container waits on ce_13_ho1_start.
		AddEvent(m, "ce_13_ho1_start", null, contId);
		AddEvent(m, "ce_13_ho1_event_skull", null, contId);
		AddEvent(m, "ce_13_ho1_event_snake", null, contId);
		AddEvent(m, "ce_13_ho1_event_mouse", null, contId);
		AddEvent(m, "ce_13_ho1_event_barrel", null, contId);
		AddEvent(m, "ce_13_ho1_event_spider", null, contId);
		AddEvent(m, "ce_13_ho1_event_arrow", null, contId);
		AddEvent(m, "ce_13_ho1_event_heart", null, contId);
		AddEvent(m, "ce_13_ho1_event_candle", null, contId);
		AddEvent(m, "ce_13_ho1_event_dragon_wing", null, contId);
		AddEvent(m, "ce_13_ho1_event_board_1", null, contId);
		AddEvent(m, "ce_13_ho1_event_board_2", null, contId);
		// Both boards must be done before the nails, then the hammer drag, then the ladder; the
		// item list counts only the ladder.
		AddAutoEvent(m, "ce_13_ho1_boards_complete", new List<string>
		{
			"ce_13_ho1_event_board_1",
			"ce_13_ho1_event_board_2",
		}, contId);
		AddEvent(m, "ce_13_ho1_event_nails", new List<string>
		{
			"ce_13_ho1_boards_complete",
		}, contId);
		AddEvent(m, "ce_13_ho1_event_drag_hammer", new List<string>
		{
			"ce_13_ho1_event_nails",
		}, contId);
		AddEvent(m, "ce_13_ho1_event_ladder", new List<string>
		{
			"ce_13_ho1_event_drag_hammer",
		}, contId);
		// The pot click gates the frog, and the matches drag gates the cauldron.
		AddAOEvent(m, "ce_13_ho1_click_pot", null, contId);
		AddEvent(m, "ce_13_ho1_event_frog", new List<string>
		{
			"ce_13_ho1_click_pot",
		}, contId);
		AddEvent(m, "ce_13_ho1_event_drag_matches", null, contId);
		AddEvent(m, "ce_13_ho1_event_cauldron", new List<string>
		{
			"ce_13_ho1_event_drag_matches",
		}, contId);
		// Twelve events: nine items without parents, plus the ladder, frog and cauldron, each of
		// which carries the steps before it.
		AddAutoEvent(m, "ce_13_ho1_part1_complete", new List<string>
		{
			"ce_13_ho1_event_skull",
			"ce_13_ho1_event_snake",
			"ce_13_ho1_event_mouse",
			"ce_13_ho1_event_barrel",
			"ce_13_ho1_event_spider",
			"ce_13_ho1_event_arrow",
			"ce_13_ho1_event_heart",
			"ce_13_ho1_event_candle",
			"ce_13_ho1_event_ladder",
			"ce_13_ho1_event_frog",
			"ce_13_ho1_event_cauldron",
			"ce_13_ho1_event_dragon_wing",
		}, contId);
		// The key found here is ce_13_key, which is applied at ce_11_zoom_castle_door.
		AddToolFindEvent(m, "ce_13ho_find_key", new List<string>
		{
			"ce_13_ho1_part1_complete",
		}, contId, "ce_13_key");
		// The close-link auto event waits only on the key find, the last step of this scene.
		AddAutoEvent(m, "ce_13ho_close_link_13ho1", new List<string>
		{
			"ce_13ho_find_key",
		}, contId);
		// The moon collection event uses the scene's own container.
		AddCollectionEvent(m, "ce_13_ho_collect_moon_1", null, contId);

	}

	/// <summary>
	/// Загружает в модель данные о событиях в заданных контейнерах
	/// </summary>
	/// <param name="m">Модель, в которую будут загружены данные</param>
	public static void ManualLoader_ce_13_skull_ho_2(GameLogic.EventManager m)
	{
		String contId = "ce_13_skull_ho_2";

		AddEvent(m, "ce_13_ho2_start", null, contId);
		AddEvent(m, "ce_13_ho2_event_fish", null, contId);
		AddEvent(m, "ce_13_ho2_event_bat", null, contId);
		AddEvent(m, "ce_13_ho2_event_frog", null, contId);
		AddEvent(m, "ce_13_ho2_event_sun", null, contId);
		AddEvent(m, "ce_13_ho2_event_skull", null, contId);
		AddEvent(m, "ce_13_ho2_event_eye", null, contId);
		AddEvent(m, "ce_13_ho2_event_lamp", null, contId);
		AddEvent(m, "ce_13_ho2_event_snake", null, contId);
		AddEvent(m, "ce_13_ho2_event_heart", null, contId);
		AddEvent(m, "ce_13_ho2_event_drag_coin", null, contId);
		// Three gated pairs: the coin drag comes before the dinosaur, the matches drag before the
		// candle, and the egg drag before the egg.
		AddEvent(m, "ce_13_ho2_event_dinosaur", new List<string>
		{
			"ce_13_ho2_event_drag_coin",
		}, contId);
		AddEvent(m, "ce_13_ho2_event_drag_matches", null, contId);
		AddEvent(m, "ce_13_ho2_event_candle", new List<string>
		{
			"ce_13_ho2_event_drag_matches",
		}, contId);
		AddEvent(m, "ce_13_ho2_event_drag_egg", null, contId);
		AddEvent(m, "ce_13_ho2_event_egg", new List<string>
		{
			"ce_13_ho2_event_drag_egg",
		}, contId);
		// Twelve events: nine items without parents, plus the dinosaur, candle and egg, each gated
		// by its drag.
		AddAutoEvent(m, "ce_13_ho2_part_1_complete", new List<string>
		{
			"ce_13_ho2_event_fish",
			"ce_13_ho2_event_bat",
			"ce_13_ho2_event_frog",
			"ce_13_ho2_event_candle",
			"ce_13_ho2_event_sun",
			"ce_13_ho2_event_dinosaur",
			"ce_13_ho2_event_egg",
			"ce_13_ho2_event_skull",
			"ce_13_ho2_event_eye",
			"ce_13_ho2_event_lamp",
			"ce_13_ho2_event_snake",
			"ce_13_ho2_event_heart",
		}, contId);
		AddToolFindEvent(m, "ce_13ho_find_fire_mirror_zt", new List<string>
		{
			"ce_13_ho2_part_1_complete",
		}, contId, "ce_13_fire_mirror_zt");
		AddAutoEvent(m, "ce_13ho_close_link_13ho2", new List<string>
		{
			"ce_13ho_find_fire_mirror_zt",
		}, contId);
		AddCollectionEvent(m, "ce_13_ho_collect_moon_2", null, contId);

	}

	/// <summary>
	/// Загружает в модель данные о событиях в заданных контейнерах
	/// </summary>
	/// <param name="m">Модель, в которую будут загружены данные</param>
	public static void ManualLoader_ce_14_isa_story_ho(GameLogic.EventManager m)
	{
		String contId = "ce_14_isa_story_ho";

		// Eleven story pages, each an auto event over its own events. Pages 8, 10 and 11 have one
		// event and the rest have two, and no page waits on another.
		AddEvent(m, "ce_14_ho_event_tower", null, contId);
		AddEvent(m, "ce_14_ho_event_rise", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page1_completed", new List<string>
		{
			"ce_14_ho_event_tower",
			"ce_14_ho_event_rise",
		}, contId);
		AddEvent(m, "ce_14_ho_event_king", null, contId);
		AddEvent(m, "ce_14_ho_event_phoenix", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page2_completed", new List<string>
		{
			"ce_14_ho_event_king",
			"ce_14_ho_event_phoenix",
		}, contId);
		AddEvent(m, "ce_14_ho_event_mortis", null, contId);
		AddEvent(m, "ce_14_ho_event_love", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page3_completed", new List<string>
		{
			"ce_14_ho_event_mortis",
			"ce_14_ho_event_love",
		}, contId);
		AddEvent(m, "ce_14_ho_event_death", null, contId);
		AddEvent(m, "ce_14_ho_event_peaceful", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page4_completed", new List<string>
		{
			"ce_14_ho_event_death",
			"ce_14_ho_event_peaceful",
		}, contId);
		AddEvent(m, "ce_14_ho_event_listened", null, contId);
		AddEvent(m, "ce_14_ho_event_queen", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page5_completed", new List<string>
		{
			"ce_14_ho_event_listened",
			"ce_14_ho_event_queen",
		}, contId);
		AddEvent(m, "ce_14_ho_event_lillian", null, contId);
		AddEvent(m, "ce_14_ho_event_unicorn", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page6_completed", new List<string>
		{
			"ce_14_ho_event_lillian",
			"ce_14_ho_event_unicorn",
		}, contId);
		AddEvent(m, "ce_14_ho_event_adele", null, contId);
		AddEvent(m, "ce_14_ho_event_lost_spire", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page7_completed", new List<string>
		{
			"ce_14_ho_event_adele",
			"ce_14_ho_event_lost_spire",
		}, contId);
		AddEvent(m, "ce_14_ho_event_azar", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page8_completed", new List<string>
		{
			"ce_14_ho_event_azar",
		}, contId);
		AddEvent(m, "ce_14_ho_event_princess", null, contId);
		AddEvent(m, "ce_14_ho_event_teresa", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page9_completed", new List<string>
		{
			"ce_14_ho_event_princess",
			"ce_14_ho_event_teresa",
		}, contId);
		AddEvent(m, "ce_14_ho_event_gold", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page10_completed", new List<string>
		{
			"ce_14_ho_event_gold",
		}, contId);
		AddEvent(m, "ce_14_ho_event_creature", null, contId);
		AddAutoEvent(m, "ce_14_ho_story_page11_completed", new List<string>
		{
			"ce_14_ho_event_creature",
		}, contId);

	}

	/// <summary>
	/// Загружает в модель данные о событиях во всех контейнерах
	/// </summary>
	/// <param name="m">Модель, в которую будут загружены данные</param>
	public static void LoadTo(GameLogic.EventManager m)
	{
		// Runs the loaders in a fixed sequence on one manager. Some parents are added by a later
		// call: for example, ce_02_find_crystal, needed by ce_01_apply_crystal, comes from the
		// ce_02 loader after the ce_01 loader has run.
		ManualLoader_CollectionRoom(m);
		ManualLoader_MoonCollection(m);
		ManualLoader_AchievementsRoom(m);
		ManualLoader_MainMenu(m);
		ManualLoader_ExtraScreen(m);
		ManualLoader_Zoom_Tools(m);
		ManualLoader_01_princess_room(m);
		ManualLoader_01_jewelry_ho(m);
		ManualLoader_01_jewelry_ho_2(m);
		ManualLoader_02_corridor(m);
		ManualLoader_03_bridge(m);
		ManualLoader_03_bridge_mg(m);
		ManualLoader_04_fountain(m);
		ManualLoader_04_fountain_ho(m);
		ManualLoader_04_fountain_ho_2(m);
		ManualLoader_05_castle_entrance(m);
		ManualLoader_05_elements_mg(m);
		ManualLoader_06_hall(m);
		ManualLoader_06_music_mg(m);
		ManualLoader_06_fight_mg(m);
		ManualLoader_07_water_cell(m);
		ManualLoader_08_earth_cell(m);
		ManualLoader_08_wardrobe_ho_1(m);
		ManualLoader_08_wardrobe_ho_2(m);
		ManualLoader_09_earth_roof(m);
		ManualLoader_10_air_room(m);
		ManualLoader_10_air_room_mg(m);
		ManualLoader_10_air_room_ho_1(m);
		ManualLoader_10_air_room_ho_2(m);
		ManualLoader_11_balcony(m);
		ManualLoader_12_fire_cell(m);
		ManualLoader_12_picture_ho_1(m);
		ManualLoader_12_picture_ho_2(m);
		ManualLoader_13_lab(m);
		ManualLoader_13_lab_mg(m);
		ManualLoader_14_prison_cell(m);
		ManualLoader_14_cell_ho_1(m);
		ManualLoader_14_cell_ho_2(m);
		ManualLoader_14_lock_mg(m);
		ManualLoader_15_bridge_otherside(m);
		ManualLoader_15_mirror_mg(m);
		ManualLoader_16_castle_backyard(m);
		ManualLoader_16_phoenix_ho_1(m);
		ManualLoader_16_phoenix_ho_2(m);
		ManualLoader_17_garden_fountain(m);
		ManualLoader_17_moonface_mg(m);
		ManualLoader_18_garden_core(m);
		ManualLoader_19_library(m);
		ManualLoader_20_underground(m);
		ManualLoader_20_underground_door_mg(m);
		ManualLoader_21_treasury(m);
		ManualLoader_21_treasures_ho_1(m);
		ManualLoader_21_treasures_ho_2(m);
		ManualLoader_21_treasury_mg(m);
		ManualLoader_22_metal_room(m);
		ManualLoader_00_wedding_room(m);
		ManualLoader_ce_01_princess_room(m);
		ManualLoader_ce_02_corridor(m);
		// ce_03_nannys_room loads before both cupboard loaders, even though its
		// ce_03_find_screwdriver depends on the crest found in ce_03_cupboard_ho_2.
		ManualLoader_ce_03_nannys_room(m);
		ManualLoader_ce_03_cupboard_ho_1(m);
		ManualLoader_ce_03_cupboard_ho_2(m);
		ManualLoader_ce_04_lake(m);
		ManualLoader_ce_04_spider_mg(m);
		ManualLoader_ce_05_forest(m);
		ManualLoader_ce_05_owl_mg(m);
		ManualLoader_ce_06_square(m);
		ManualLoader_ce_06_animals_mg(m);
		ManualLoader_ce_07_hall(m);
		ManualLoader_ce_07_portrait_mg(m);
		ManualLoader_ce_08_room_with_souls(m);
		ManualLoader_ce_09_secret_room(m);
		ManualLoader_ce_09_gates_ho_1(m);
		ManualLoader_ce_09_gates_ho_2(m);
		ManualLoader_ce_10_haunted_castle(m);
		ManualLoader_ce_11_doors(m);
		ManualLoader_ce_11_key_mg(m);
		ManualLoader_ce_12_castle_hall(m);
		ManualLoader_ce_13_basement(m);
		ManualLoader_ce_13_skull_ho_1(m);
		ManualLoader_ce_13_skull_ho_2(m);
		ManualLoader_ce_14_isa_story_ho(m);
		//Обратная совместимость сцен, которые были до мануалов
		ManualLoader_01_scene(m);
		ManualLoader_02_HO(m);
		ManualLoader_01_HP(m);
		ManualLoader_02_MG(m);
	}

	/// <summary>
	/// Обертка для GameLogic.EventManager.AddEvent(GameLogic.Event);
	/// </summary>
	private static GameLogic.Event AddEvent(GameLogic.EventManager manager, String name, List<String> prereqNames, String location)
	{
		// Creates a plain event from its ID, parent IDs (null where there are none) and container
		// ID, adds it, and returns it so callers can set more properties.
		GameLogic.Event e = new GameLogic.Event(name, prereqNames, location);
		manager.AddEvent(e);
		return e;
	}

	/// <summary>
	/// Обертка для GameLogic.EventManager.AddEvent(GameLogic.AlternationAutoEvent);
	/// </summary>
	private static GameLogic.AlternationAutoEvent AddAlternationAutoEvent(GameLogic.EventManager m, String eventID, List<String> parentList, String containerID)
	{
		// Same pattern for an AlternationAutoEvent, which ce_01_intro_complete uses.
		GameLogic.AlternationAutoEvent e = new GameLogic.AlternationAutoEvent(eventID, parentList, containerID);
		m.AddEvent(e);
		return e;
	}

	/// <summary>
	/// Обертка для GameLogic.EventManager.AddEvent(GameLogic.AutoEvent);
	/// </summary>
	private static GameLogic.AutoEvent AddAutoEvent(GameLogic.EventManager manager, String name, List<String> prereqNames, String location)
	{
		GameLogic.AutoEvent e = new GameLogic.AutoEvent(name, prereqNames, location);
		manager.AddEvent(e);
		return e;
	}

	/// <summary>
	/// Обертка для GameLogic.EventManager.AddEvent(GameLogic.ActiveObjectEvent);
	/// </summary>
	private static GameLogic.ActiveObjectEvent AddAOEvent(GameLogic.EventManager manager, String name, List<String> prereqNames, String location)
	{
		GameLogic.ActiveObjectEvent e = new GameLogic.ActiveObjectEvent(name, prereqNames, location);
		manager.AddEvent(e);
		return e;
	}

	/// <summary>
	/// Обертка для GameLogic.EventManager.AddEvent(GameLogic.CollectionEvent);
	/// </summary>
	private static GameLogic.CollectionEvent AddCollectionEvent(GameLogic.EventManager manager, String name, List<String> prereqNames, String location)
	{
		GameLogic.CollectionEvent e = new GameLogic.CollectionEvent(name, prereqNames, location);
		// Every collection event starts hidden from hints, before it is added to the manager.
		e.IsVisibleToHint = false;
		manager.AddEvent(e);
		return e;
	}

	/// <summary>
	/// Обертка для GameLogic.EventManager.AddEvent(GameLogic.ToolFindEvent);
	/// </summary>
	private static GameLogic.ToolFindEvent AddToolFindEvent(GameLogic.EventManager manager, String name, List<String> prereqNames, String location, String toolName, String useProgressCounter = "")
	{
		GameLogic.ToolFindEvent e = new GameLogic.ToolFindEvent(name, prereqNames, location);
		// The optional last argument goes into ToolPart and stays empty for a tool found whole;
		// CollectionCounterValue keeps the constructor's value of 1.
		e.ToolName = toolName;
		e.ToolPart = useProgressCounter;
		manager.AddEvent(e);
		return e;
	}

	/// <summary>
	/// Обертка для GameLogic.EventManager.AddEvent(GameLogic.ToolApplyEvent);
	/// </summary>
	private static GameLogic.ToolApplyEvent AddToolApplyEvent(GameLogic.EventManager manager, String name, List<String> prereqNames, String location, String toolName)
	{
		// ToolName is set before the manager receives the event, because AddRequiredEvents reads
		// it to find the ToolFindEvents with the same tool name.
		GameLogic.ToolApplyEvent e = new GameLogic.ToolApplyEvent(name, prereqNames, location);
		e.ToolName = toolName;
		manager.AddEvent(e);
		return e;
	}

}
