	/*
	 * Registers story events into an EventManager for one level's metal room and its zoom views,
	 * and for the achievements, collections, moons, main menu, extra screen and a test screen.
	 * Each loader makes one call per event, passing an id, a list of parent event ids (or null)
	 * and the name of the scene container it belongs to; tool events also pass an item id. Events
	 * refer to one another only through these string ids, across methods as well as within one.
	 * Renaming an id therefore means updating every parent list that names it. Calls are not in
	 * dependency order, since several events name parents that are registered further down.
	 */
	using System.Collections.Generic;
	using UnityEngine;
	using GameLogic;


  public static partial class ManualEventDB {


/// <summary>
/// Registers the level 22 room and its zoom views. containerName is reassigned before each group,
/// so every call takes whichever container was set most recently above it.
/// </summary>
public static void ManualLoader_22_metal_room(EventManager m)
{
  var containerName = "22_metal_room";

  // Passes null instead of a parent list, so no event in this document gates it.
  AddEvent(m,"22_first_visit",null,containerName);
  AddAOEvent(m,"22_click_comics_owl_1",null,containerName);
  // The guard comic click waits on 22_comics_statue_2, the last step of the statue chain
  // registered in the 22_zoom_statue group.
  AddAOEvent(m,"22_click_comics_guard_1",new List<string>{"22_comics_statue_2"},containerName);
  // Its parent, 22_find_new_mirror_zt, is registered near the end of this method in the
  // 22_zoom_guard group, after the guard comic.
  AddAutoEvent(m,"22_open_link_06",new List<string>{"22_find_new_mirror_zt"},containerName);
  // The available and unavailable exit events hang off different parents: the finished statue
  // chain here, and the guard comic on the next line.
  AddAutoEvent(m,"22_zoom_exit_available",new List<string>{"22_comics_statue_2"},containerName);
  AddAutoEvent(m,"22_zoom_exit_unavailable",new List<string>{"22c_comics_guard_1"},containerName);
  containerName = "22_zoom_throne";

  // The wire cutter item comes from an event id in the 21 range. Applying it unlocks
  // 22_find_skull, which yields "21_skull", and that item is in turn the one applied by
  // 22_apply_skull in the skulls group.
  AddToolApplyEvent(m,"22_apply_wire_cutter",null,containerName, "21_wire_cutter");
  AddToolFindEvent(m,"22_find_skull",new List<string>{"22_apply_wire_cutter"}, containerName, "21_skull");
  containerName = "22_zoom_door";

  // The door needs three tools applied in strict order: broom, then oil, then mercury. Each apply
  // lists the previous one as its parent. The mercury comes from 22_find_mercury in the skulls
  // group, so the door cannot finish before the skulls chain has run.
  AddToolApplyEvent(m,"22_apply_broom",null,containerName, "18_broom");
  AddToolApplyEvent(m,"22_apply_oil",new List<string>{"22_apply_broom"},containerName, "14_oil");
  AddToolApplyEvent(m,"22_apply_mercury",new List<string>{"22_apply_oil"},containerName, "22_mercury");
  AddAutoEvent(m,"22_zoom_door_completed",new List<string>{"22_apply_mercury"},containerName);
  containerName = "22_zoom_crystals";

  // Twelve symbol events across two containers all hang from this single panel event, even though
  // the second six live in 22_zoom_crystals_2.
  AddEvent(m,"22_crystals_open_ho_panel",null,containerName);
  AddEvent(m,"22s_symbol_1",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol_2",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol_3",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol_4",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol_5",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol_6",new List<string>{"22_crystals_open_ho_panel"},containerName);
  // The necklace depends on 22_symbols_complete, which is only registered below, in the
  // 22_zoom_crystals_2 group.
  AddToolFindEvent(m,"22_find_necklace",new List<string>{"22_symbols_complete"}, containerName, "22_necklace");
  containerName = "22_zoom_crystals_2";

  AddEvent(m,"22s_symbol2_1",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol2_2",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol2_3",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol2_4",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol2_5",new List<string>{"22_crystals_open_ho_panel"},containerName);
  AddEvent(m,"22s_symbol2_6",new List<string>{"22_crystals_open_ho_panel"},containerName);
  // Lists all twelve symbol ids from both crystal containers. The first six belong to
  // 22_zoom_crystals and the second six to 22_zoom_crystals_2, while this event itself is placed
  // in the second container.
  AddAutoEvent(m,"22_symbols_complete",new List<string>{"22s_symbol_1", "22s_symbol_2", "22s_symbol_3", "22s_symbol_4", "22s_symbol_5", "22s_symbol_6","22s_symbol2_1", "22s_symbol2_2", "22s_symbol2_3", "22s_symbol2_4", "22s_symbol2_5", "22s_symbol2_6"}, containerName);
  containerName = "22_zoom_skulls";

  // Start of the chain that feeds the door. Trace: wire cutter, then skull found, then skull
  // applied, then crowns applied, then skulls interactive, then mercury found, and that mercury is
  // used by 22_apply_mercury.
  AddToolApplyEvent(m,"22_apply_skull",null,containerName, "21_skull");
  AddToolApplyEvent(m,"22_apply_crowns",new List<string>{"22_apply_skull"},containerName, "21_crowns");
  // Names both applies as parents, although 22_apply_crowns already requires 22_apply_skull.
  AddEvent(m,"22_skulls_interactive",new List<string>{"22_apply_skull", "22_apply_crowns"},containerName);
  AddToolFindEvent(m,"22_find_mercury",new List<string>{"22_skulls_interactive"}, containerName, "22_mercury");
  containerName = "22_zoom_statue";

  // The statue comic waits on 22_apply_mercury, the last door tool. The answer click and the
  // second comic follow it in sequence.
  AddEvent(m,"22_comics_statue_1",new List<string>{"22_apply_mercury"},containerName);
  AddAOEvent(m,"22_click_answer",new List<string>{"22_comics_statue_1"},containerName);
  AddEvent(m,"22_comics_statue_2",new List<string>{"22_click_answer"},containerName);
  containerName = "22_zoom_owl";

  // Its parent is the owl click registered at the top of this method in the 22_metal_room
  // container.
  AddEvent(m,"22c_comics_owl_1",new List<string>{"22_click_comics_owl_1"},containerName);
  containerName = "22_zoom_guard";

  AddEvent(m,"22c_comics_guard_1",new List<string>{"22_click_comics_guard_1"},containerName);
  AddToolFindEvent(m,"22_find_new_mirror_zt",new List<string>{"22c_comics_guard_1"}, containerName, "22_new_mirror_zt");
  containerName = "22_zoom_find_collection_cat_04";

  // AddCollectionEvent returns the created event, and IsVisibleToHint is set to false on it
  // directly. This cat id is one of the eight required by achievement_collect_all_cats.
  AddCollectionEvent(m, "22_find_collection_cat_04", null, containerName).IsVisibleToHint = false;

  // Passes its container as a literal, so containerName keeps its cat_04 value. This crown id is
  // required by both the CollectionRoom and crown_collection_assembled.
  AddCollectionEvent(m, "22_find_collection_crown_19", null, "22_zoom_find_collection_crown_19").IsVisibleToHint = false;
}
        
/// <summary>
/// Registers achievements as pairs. Each pair is an event in AchievementsRoom followed by a _shown
/// event in its own zoom_ container, with the achievement as its only parent.
/// </summary>
public static void ManualLoader_AchievementsRoom(EventManager m)
{
  var containerName = "AchievementsRoom";

  AddAutoEvent(m,"achievement_eat_cake",new List<string>{"01prZt_active_object_eat_fruitcake_2"},containerName);
  AddEvent(m,"achievement_eat_cake_shown",new List<string>{"achievement_eat_cake"},"zoom_achievement_eat_cake");
  AddAutoEvent(m,"achievement_save_fish",new List<string>{"04f_event_drag_fish","04_find_rose_lever"},containerName);
  AddEvent(m,"achievement_save_fish_shown",new List<string>{"achievement_save_fish"},"zoom_achievement_save_fish");
  AddEvent(m,"achievement_open_gobelin",new List<string>{"01_dragons_interactive"},containerName);
  AddEvent(m,"achievement_open_gobelin_shown",new List<string>{"achievement_open_gobelin"},"zoom_achievement_open_gobelin");
  // Achievements with null parents, such as this one, are not tied to any story event in this
  // document.
  AddEvent(m,"achievement_1_ho_without_hint",null,containerName);
  AddEvent(m,"achievement_1_ho_without_hint_shown",new List<string>{"achievement_1_ho_without_hint"},"zoom_achievement_1_ho_without_hint");
  AddEvent(m,"achievement_1_mg_without_skip",null,containerName);
  AddEvent(m,"achievement_1_mg_without_skip_shown",new List<string>{"achievement_1_mg_without_skip"},"zoom_achievement_1_mg_without_skip");
  AddAutoEvent(m,"achievement_bridge_build",new List<string>{"03_bridge_build"},containerName);
  AddEvent(m,"achievement_bridge_build_shown",new List<string>{"achievement_bridge_build"},"zoom_achievement_bridge_build");
  AddAutoEvent(m,"achievement_save_layla",new List<string>{"07_apply_starfish"},containerName);
  AddEvent(m,"achievement_save_layla_shown",new List<string>{"achievement_save_layla"},"zoom_achievement_save_layla");
  AddEvent(m,"achievement_all_ho_without_hint",null,containerName);
  AddEvent(m,"achievement_all_ho_without_hint_shown",new List<string>{"achievement_all_ho_without_hint"},"zoom_achievement_all_ho_without_hint");
  AddEvent(m,"achievement_06mg_without_error",null,containerName);
  AddEvent(m,"achievement_06mg_without_error_shown",new List<string>{"achievement_06mg_without_error"},"zoom_achievement_06mg_without_error");
  AddEvent(m,"achievement_all_mg_without_skip",null,containerName);
  AddEvent(m,"achievement_all_mg_without_skip_shown",new List<string>{"achievement_all_mg_without_skip"},"zoom_achievement_all_mg_without_skip");
  // moon_collection_assembled is registered in ManualLoader_MoonCollection. It combines both moon
  // sets.
  AddAutoEvent(m,"achievement_collect_all_moons",new List<string>{"moon_collection_assembled"},containerName);
  AddEvent(m,"achievement_collect_all_moons_shown",new List<string>{"achievement_collect_all_moons"},"zoom_achievement_collect_all_moons");
  // Needs all eight cat finds, spread over the main levels (09, 13, 15, 22) and the ce_ levels.
  AddAutoEvent(m,"achievement_collect_all_cats",new List<string>{"09_find_collection_cat_01", "13_find_collection_cat_02", "15_find_collection_cat_03", "22_find_collection_cat_04", "ce_03_find_collection_cat_05", "ce_08_find_collection_cat_06", "ce_11_find_collection_cat_07", "ce_13_find_collection_cat_08"},containerName);
  AddEvent(m,"achievement_collect_all_cats_shown",new List<string>{"achievement_collect_all_cats"},"zoom_achievement_collect_all_cats");
  AddAutoEvent(m,"achievement_collect_all_crowns",new List<string>{"crown_collection_assembled"},containerName);
  AddEvent(m,"achievement_collect_all_crowns_shown",new List<string>{"achievement_collect_all_crowns"},"zoom_achievement_collect_all_crowns");
  AddAutoEvent(m,"achievement_collect_all_portraits",new List<string>{"01_find_collection_portrait_01", "02_find_collection_portrait_02", "07_find_collection_portrait_03", "08_find_collection_portrait_04", "10_find_collection_portrait_05", "11_find_collection_portrait_06", "12_find_collection_portrait_07", "13_find_collection_portrait_08", "ce_07_find_collection_portrait_09", "ce_09_find_collection_portrait_10"},containerName);
  AddEvent(m,"achievement_collect_all_portraits_shown",new List<string>{"achievement_collect_all_portraits"},"zoom_achievement_collect_all_portraits");
  // A second-level aggregate whose parents are the four collection achievements above rather than
  // the individual finds. Removing any one of those achievements would leave this one unreachable.
  AddAutoEvent(m,"achievement_collect_all_collections",new List<string>{"achievement_collect_all_portraits", "achievement_collect_all_crowns", "achievement_collect_all_cats", "achievement_collect_all_moons"},containerName);
  AddEvent(m,"achievement_collect_all_collections_shown",new List<string>{"achievement_collect_all_collections"},"zoom_achievement_collect_all_collections");
  AddAutoEvent(m,"achievement_save_azar",new List<string>{"12_apply_activated_fire"},containerName);
  AddEvent(m,"achievement_save_azar_shown",new List<string>{"achievement_save_azar"},"zoom_achievement_save_azar");
  AddAutoEvent(m,"achievement_save_everyone",new List<string>{"06_fight_mg_complete_3"},containerName);
  AddEvent(m,"achievement_save_everyone_shown",new List<string>{"achievement_save_everyone"},"zoom_achievement_save_everyone");
  AddAutoEvent(m,"achievement_revive_pegasus",new List<string>{"15_apply_life_essence"},containerName);
  AddEvent(m,"achievement_revive_pegasus_shown",new List<string>{"achievement_revive_pegasus"},"zoom_achievement_revive_pegasus");
  AddAutoEvent(m,"achievement_complete_squirrel",new List<string>{"08_find_squirrel"},containerName);
  AddEvent(m,"achievement_complete_squirrel_shown",new List<string>{"achievement_complete_squirrel"},"zoom_achievement_complete_squirrel");
  AddAutoEvent(m,"achievement_save_soul",new List<string>{"ce_12_apply_soul"},containerName);
  AddEvent(m,"achievement_save_soul_shown",new List<string>{"achievement_save_soul"},"zoom_achievement_save_soul");
  AddEvent(m,"achievement_ho_less_than_time",null,containerName);
  AddEvent(m,"achievement_ho_less_than_time_shown",new List<string>{"achievement_ho_less_than_time"},"zoom_achievement_ho_less_than_time");
}
        
/// <summary>
/// Registers one first-show event per crown, each gated by that crown's find event. A separate
/// assembled event then requires every one of those finds.
/// </summary>
public static void ManualLoader_CollectionRoom(EventManager m)
{
  var containerName = "CollectionRoom";

  AddEvent(m,"collection_on_first_show_crown_1",new List<string>{"05_find_collection_crown_1"},containerName);
  AddEvent(m,"collection_on_first_show_crown_2",new List<string>{"04_find_collection_crown_2"},containerName);
  AddEvent(m,"collection_on_first_show_crown_3",new List<string>{"ce_02_find_collection_crown_3"},containerName);
  AddEvent(m,"collection_on_first_show_crown_4",new List<string>{"09_find_collection_crown_4"},containerName);
  AddEvent(m,"collection_on_first_show_crown_5",new List<string>{"14_find_collection_crown_5"},containerName);
  AddEvent(m,"collection_on_first_show_crown_7",new List<string>{"ce_06_find_collection_crown_7"},containerName);
  AddEvent(m,"collection_on_first_show_crown_8",new List<string>{"10_find_collection_crown_8"},containerName);
  AddEvent(m,"collection_on_first_show_crown_9",new List<string>{"15_find_collection_crown_9"},containerName);
  AddEvent(m,"collection_on_first_show_crown_10",new List<string>{"ce_04_find_collection_crown_10"},containerName);
  AddEvent(m,"collection_on_first_show_crown_11",new List<string>{"16_find_collection_crown_11"},containerName);
  AddEvent(m,"collection_on_first_show_crown_12",new List<string>{"ce_05_find_collection_crown_12"},containerName);
  AddEvent(m,"collection_on_first_show_crown_13",new List<string>{"18_find_collection_crown_13"},containerName);
  AddEvent(m,"collection_on_first_show_crown_14",new List<string>{"17_find_collection_crown_14"},containerName);
  AddEvent(m,"collection_on_first_show_crown_15",new List<string>{"19_find_collection_crown_15"},containerName);
  AddEvent(m,"collection_on_first_show_crown_16",new List<string>{"07_find_collection_crown_16"},containerName);
  AddEvent(m,"collection_on_first_show_crown_17",new List<string>{"20_find_collection_crown_17"},containerName);
  AddEvent(m,"collection_on_first_show_crown_18",new List<string>{"01_find_collection_crown_18"},containerName);
  AddEvent(m,"collection_on_first_show_crown_19",new List<string>{"22_find_collection_crown_19"},containerName);
  AddEvent(m,"collection_on_first_show_crown_20",new List<string>{"21_find_collection_crown_20"},containerName);
  AddEvent(m,"collection_on_first_show_crown_21",new List<string>{"ce_01_find_collection_crown_21"},containerName);
  // The list repeats the same twenty find ids used by the per-crown events above. A crown added to
  // or removed from the collection has to be changed in both places.
  AddAutoEvent(m,"crown_collection_assembled",new List<string>{"05_find_collection_crown_1", "04_find_collection_crown_2", "ce_02_find_collection_crown_3", "09_find_collection_crown_4", "14_find_collection_crown_5", "ce_06_find_collection_crown_7", "10_find_collection_crown_8", "15_find_collection_crown_9", "ce_04_find_collection_crown_10", "16_find_collection_crown_11", "ce_05_find_collection_crown_12", "18_find_collection_crown_13", "17_find_collection_crown_14", "19_find_collection_crown_15", "07_find_collection_crown_16", "20_find_collection_crown_17", "01_find_collection_crown_18", "22_find_collection_crown_19", "21_find_collection_crown_20", "ce_01_find_collection_crown_21"},containerName);
}
        
public static void ManualLoader_ExtraScreen(EventManager m)
{
  var containerName = "ExtraScreen";

  // Registered with null parents and no other events, so the whole ExtraScreen container holds
  // this single event.
  AddEvent(m,"ExtraScreen_endless_05_mg_started",null,containerName);
}
        
public static void ManualLoader_MainMenu(EventManager m)
{
  var containerName = "MainMenu";

  // Each completion message depends on a final event id (SE, Extra, CE) that is not registered
  // anywhere in this document.
  AddEvent(m,"se_completed_message_shown",new List<string>{"SE_final_event"},containerName);
  AddEvent(m,"extra_completed_message_shown",new List<string>{"Extra_story_final_event"},containerName);
  AddEvent(m,"ce_completed_message_shown",new List<string>{"CE_final_event"},containerName);
}
        
public static void ManualLoader_MoonCollection(EventManager m)
{
  var containerName = "MoonCollection";

  // Requires two moons from each of eight HO scenes, which gives sixteen ids.
  AddAutoEvent(m,"se_moon_collection_assembled",new List<string>{"01ho_collect_moon_1", "01ho_collect_moon_2", "04ho_collect_moon_1", "04ho_collect_moon_2", "08ho_collect_moon_1", "08ho_collect_moon_2", "10ho_collect_moon_1", "10ho_collect_moon_2", "12ho_collect_moon_1", "12ho_collect_moon_2", "14ho_collect_moon_1", "14ho_collect_moon_2", "16ho_collect_moon_1", "16ho_collect_moon_2", "21ho_collect_moon_1", "21ho_collect_moon_2"},containerName);
  // Requires two moons from each of three ce_ HO scenes, which gives six ids.
  AddAutoEvent(m,"ce_moon_collection_assembled",new List<string>{"ce_03_ho_collect_moon_1", "ce_03_ho_collect_moon_2", "ce_09_ho_collect_moon_1", "ce_09_ho_collect_moon_2", "ce_13_ho_collect_moon_1", "ce_13_ho_collect_moon_2"},containerName);
  // Joins the two sets above, so all twenty-two moon ids must be met through them.
  AddAutoEvent(m,"moon_collection_assembled",new List<string>{"se_moon_collection_assembled", "ce_moon_collection_assembled"},containerName);
}
        
/// <summary>
/// Builds EventRecord objects directly instead of using the helpers, and hands each record's
/// CreateEvent result to m.AddEvent.
/// </summary>
public static void ManualLoader_01_HP(EventManager m)
{
  var containerName = "01_HP";

  // First loop: 25 root events with an empty, non-null parent list.
  for (int i = 1; i <= 25; i++) {
    var ho_event = new EventRecord();
    ho_event.id = "test_image_ho_task_" + i;
    ho_event.parents_list = new List<string>();
    ho_event.sceneContainer = containerName;
    m.AddEvent(ho_event.CreateEvent());
  }
  // Second loop: 25 events, each with a single parent of the same index. For example, at i = 3 the
  // loop registers "dtest_image_ho_task_3" with parent "test_image_ho_task_3". All roots are added
  // before any of their children.
  for (int i = 1; i <= 25; i++) {
    var mg_event = new EventRecord();
    mg_event.id = "dtest_image_ho_task_" + i;
    mg_event.parents_list = new List<string>{"test_image_ho_task_" + i};
    mg_event.sceneContainer = containerName;
    m.AddEvent(mg_event.CreateEvent());
  }
}
        
  }
