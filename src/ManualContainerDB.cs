/**
 * Step by step containers configurator.
 * 
 * Syntax: 
 * - AddScene(), AddMainScene(), AddZoomToScene(), AddZoomToZoom(), AddZoomTool(), AddSpecialRoom() -- Special functions for creating standard containers (it's enough)
 * - AddContainer() -- Create anonymous container
 * - AddLink(,) -- add simple link
 * - GetLink() -- getter to work with links. Procedure doesn't check existance of links, so check params firstly
 * Notice: Zoom_Tools_Container -- this procedure needs it for inventory container. It's created automatically, so avoid to use this name for any conatiner
 */
using UnityEngine;
using GameLogic;

// Configurator for containers: containers are loaded step by step here.
// Check GameLogic/ContainerManager for advanced containers configurator usage
public static class ManualContainerDB
{
	/// <summary>
	/// ID of the hub container that AddZoomTool links every tool to and that GetZoomToolLink always
	/// starts from. AddZoomTool creates a container with this ID only when GetContainer returns
	/// null for it. So if a scene or zoom with this ID were registered first, AddZoomTool would
	/// treat that container as the hub and link the tools to it.
	/// </summary>
	const string inventoryContainer = "Zoom_Tools_Container";
	/// <summary>
	/// ID of the hub for AddSpecialRoom. Each special room gets a link from this hub and a link
	/// back to it, so MainMenu, ExtraScreen, CollectionRoom, AchievementsRoom, Map and MapCE all
	/// hang off this one container. Like the inventory hub, it is created by the first call that
	/// finds it missing.
	/// </summary>
	const string specialRoomsContainer = "SpecialRooms_Container";
	/// <summary>
	/// Builds the container graph into m in a fixed order: inventory tools, special rooms with
	/// their crown and achievement zooms, each scene with its zooms and HO or MG containers, then
	/// the links between scenes with their state records, and last a small generic set. The order
	/// matters because every AddLink, AddZoomToZoom and GetLink finds containers by ID, so both
	/// ends must already be registered. GetLink also needs the link itself to have been added
	/// already.
	/// </summary>
	public static void LoadTo(ContainerManager m)
	{
		// Inventory

		AddZoomTool(m, "tool_03_tube");
		// GetZoomToolLink returns the inventory-to-tool link that AddZoomTool just made, and
		// Controller.AddStateRecord attaches a state name with a boolean to it. The tube link gets
		// "03_find_tube" with true and, on the next line, "03_auto_apply_03_tube" with false. Each
		// line looks the link up again by ID, so the two records can be split apart as long as
		// both follow the AddZoomTool call.
		GetZoomToolLink(m, "tool_03_tube").Controller.AddStateRecord(new Link.StateRecord("03_find_tube", true));
		// One link can carry records with both values at once. Here a find state is true and an
		// apply state is false, and the bamboo tool below repeats this shape.
		GetZoomToolLink(m, "tool_03_tube").Controller.AddStateRecord(new Link.StateRecord("03_auto_apply_03_tube", false));

		// This tool gets only its two inventory links and no state records. Most tools in this
		// block are added the same way.
		AddZoomTool(m, "tool_03_human_heart");

		// The bamboo tool must be added before the two GetZoomToolLink calls below. Those calls
		// look up an existing link and do not create one.
		AddZoomTool(m, "tool_04_bamboo");
		// "04_zoom_roses_all_sticks_completed" is recorded true on this tool link and false on the
		// link from 04_fountain to 04_zoom_roses in the links section. That ties the tool and the
		// roses zoom to one state with opposite values.
		GetZoomToolLink(m, "tool_04_bamboo").Controller.AddStateRecord(new Link.StateRecord("04_zoom_roses_all_sticks_completed", true));
		GetZoomToolLink(m, "tool_04_bamboo").Controller.AddStateRecord(new Link.StateRecord("04_auto_apply_04_bamboo", false));

		// Each remaining call reuses the hub, because the null check in AddZoomTool creates it
		// only on the first call. Each call then adds one container plus the two links between the
		// hub and the tool. The IDs mix "tool_" and "zoom_" prefixes, but both go through the same
		// path and end up as tools.
		AddZoomTool(m, "tool_05_castle");
		AddZoomTool(m, "tool_05_cube");
		AddZoomTool(m, "tool_05_broken_staff");
		AddZoomTool(m, "tool_06_star");
		AddZoomTool(m, "tool_07_octopus");
		AddZoomTool(m, "tool_08_squirrel");
		AddZoomTool(m, "tool_08_tree_symbol");
		AddZoomTool(m, "tool_09_cup");
		AddZoomTool(m, "tool_09_saw");
		AddZoomTool(m, "tool_09_solution");
		AddZoomTool(m, "tool_11_net");
		AddZoomTool(m, "tool_11_pillow");
		AddZoomTool(m, "tool_14_pin");
		AddZoomTool(m, "tool_14_torch");
		AddZoomTool(m, "tool_15_knife_blade");
		AddZoomTool(m, "tool_16_stepladder");
		AddZoomTool(m, "zoom_17_wreath");
		AddZoomTool(m, "zoom_17_lantern");
		AddZoomTool(m, "zoom_19_scheme");
		AddZoomTool(m, "zoom_21_wire_cutter");
		AddZoomTool(m, "zoom_22_new_mirror");
		// Act 2

		AddZoomTool(m, "tool_ce_01_bird");
		// Tools with "ce_" IDs join the same inventory hub as the earlier tools. The hub keeps no
		// grouping of its own, so these differ from the others only by name.
		AddZoomTool(m, "tool_ce_02_purse");
		AddZoomTool(m, "tool_ce_03_mixture");
		AddZoomTool(m, "tool_ce_04_crossbow");
		AddZoomTool(m, "tool_ce_04_lily");
		AddZoomTool(m, "tool_ce_04_oar");
		AddZoomTool(m, "tool_ce_05_apples");
		AddZoomTool(m, "tool_ce_05_flask");
		AddZoomTool(m, "tool_ce_06_dull_knife");
		AddZoomTool(m, "tool_ce_06_star");
		AddZoomTool(m, "tool_ce_10_magnet");
		AddZoomTool(m, "tool_ce_10_casket");
		AddZoomTool(m, "tool_ce_13_fire_mirror");
		// hourglass_demonstration_zoom is registered through AddZoomTool like the tools above, so
		// it too gets a link from the inventory hub and a link back to it.
		AddZoomTool(m, "hourglass_demonstration_zoom");

		// Special Rooms 
		AddSpecialRoom(m, "MainMenu");
		// The MainMenu call just above found no special-rooms hub and created it. This call and
		// the rest reuse that hub, adding the room and linking it both ways with the hub.
		AddSpecialRoom(m, "ExtraScreen");
		AddSpecialRoom(m, "MoonCollection");


		// CollectionRoom must exist before the crown lines below. Each AddZoomToScene there links
		// a new zoom to this room by ID, and the GetLink on the same line reads that link back.
		AddSpecialRoom (m, "CollectionRoom");

		// CROWNS
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_1"); GetLink(m, "CollectionRoom", "collection_zoom_crown_1").Controller.AddStateRecord(new Link.StateRecord("05_find_collection_crown_1", true));
		// Each crown line creates a zoom inside CollectionRoom with two-way links, then puts a
		// true record on the room-to-zoom link. For crown 2, "04_find_collection_crown_2" is true
		// here and false on the link from 04_fountain to 04_zoom_find_collection_crown_2. So the
		// collection entry and the in-scene pickup share one state with opposite values. Crowns 1,
		// 16 and 18 are paired the same way.
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_2"); GetLink(m, "CollectionRoom", "collection_zoom_crown_2").Controller.AddStateRecord(new Link.StateRecord("04_find_collection_crown_2", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_3"); GetLink(m, "CollectionRoom", "collection_zoom_crown_3").Controller.AddStateRecord(new Link.StateRecord("ce_02_find_collection_crown_3", true));
		// The numeric prefix of each state name matches the scene that holds the crown's pickup
		// zoom, not the crown number. Crown 4 uses "09_find_collection_crown_4", and 09_earth_roof
		// is where 09_zoom_find_collection_crown_4 is added. Likewise crown 3 uses "ce_02_" and
		// sits in ce_02_corridor.
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_4"); GetLink(m, "CollectionRoom", "collection_zoom_crown_4").Controller.AddStateRecord(new Link.StateRecord("09_find_collection_crown_4", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_5"); GetLink(m, "CollectionRoom", "collection_zoom_crown_5").Controller.AddStateRecord(new Link.StateRecord("14_find_collection_crown_5", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_7"); GetLink(m, "CollectionRoom", "collection_zoom_crown_7").Controller.AddStateRecord(new Link.StateRecord("ce_06_find_collection_crown_7", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_8"); GetLink(m, "CollectionRoom", "collection_zoom_crown_8").Controller.AddStateRecord(new Link.StateRecord("10_find_collection_crown_8", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_9"); GetLink(m, "CollectionRoom", "collection_zoom_crown_9").Controller.AddStateRecord(new Link.StateRecord("15_find_collection_crown_9", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_10"); GetLink(m, "CollectionRoom", "collection_zoom_crown_10").Controller.AddStateRecord(new Link.StateRecord("ce_04_find_collection_crown_10", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_11"); GetLink(m, "CollectionRoom", "collection_zoom_crown_11").Controller.AddStateRecord(new Link.StateRecord("16_find_collection_crown_11", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_12"); GetLink(m, "CollectionRoom", "collection_zoom_crown_12").Controller.AddStateRecord(new Link.StateRecord("ce_05_find_collection_crown_12", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_13"); GetLink(m, "CollectionRoom", "collection_zoom_crown_13").Controller.AddStateRecord(new Link.StateRecord("18_find_collection_crown_13", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_14"); GetLink(m, "CollectionRoom", "collection_zoom_crown_14").Controller.AddStateRecord(new Link.StateRecord("17_find_collection_crown_14", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_15"); GetLink(m, "CollectionRoom", "collection_zoom_crown_15").Controller.AddStateRecord(new Link.StateRecord("19_find_collection_crown_15", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_16"); GetLink(m, "CollectionRoom", "collection_zoom_crown_16").Controller.AddStateRecord(new Link.StateRecord("07_find_collection_crown_16", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_17"); GetLink(m, "CollectionRoom", "collection_zoom_crown_17").Controller.AddStateRecord(new Link.StateRecord("20_find_collection_crown_17", true));
		// Crown 18 is the one whose pickup zoom is nested. Its false record sits on the link from
		// 01pr_Z_cage to 01_zoom_find_collection_crown_18, not on a link from the princess room
		// itself.
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_18"); GetLink(m, "CollectionRoom", "collection_zoom_crown_18").Controller.AddStateRecord(new Link.StateRecord("01_find_collection_crown_18", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_19"); GetLink(m, "CollectionRoom", "collection_zoom_crown_19").Controller.AddStateRecord(new Link.StateRecord("22_find_collection_crown_19", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_20"); GetLink(m, "CollectionRoom", "collection_zoom_crown_20").Controller.AddStateRecord(new Link.StateRecord("21_find_collection_crown_20", true));
		AddZoomToScene(m, "CollectionRoom", "collection_zoom_crown_21"); GetLink(m, "CollectionRoom", "collection_zoom_crown_21").Controller.AddStateRecord(new Link.StateRecord("ce_01_find_collection_crown_21", true));


		// InGame achievement zooms
		AddSpecialRoom (m, "AchievementsRoom");
		// The achievement zooms follow the crown pattern inside AchievementsRoom. Each gets one
		// true record whose state name is the zoom ID without its "zoom_" prefix. For example,
		// zoom_achievement_eat_cake is gated on achievement_eat_cake.
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_eat_cake"); GetLink(m, "AchievementsRoom", "zoom_achievement_eat_cake").Controller.AddStateRecord(new Link.StateRecord("achievement_eat_cake", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_save_fish"); GetLink(m, "AchievementsRoom", "zoom_achievement_save_fish").Controller.AddStateRecord(new Link.StateRecord("achievement_save_fish", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_open_gobelin"); GetLink(m, "AchievementsRoom", "zoom_achievement_open_gobelin").Controller.AddStateRecord(new Link.StateRecord("achievement_open_gobelin", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_bridge_build"); GetLink(m, "AchievementsRoom", "zoom_achievement_bridge_build").Controller.AddStateRecord(new Link.StateRecord("achievement_bridge_build", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_save_layla"); GetLink(m, "AchievementsRoom", "zoom_achievement_save_layla").Controller.AddStateRecord(new Link.StateRecord("achievement_save_layla", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_06mg_without_error"); GetLink(m, "AchievementsRoom", "zoom_achievement_06mg_without_error").Controller.AddStateRecord(new Link.StateRecord("achievement_06mg_without_error", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_all_mg_without_skip"); GetLink(m, "AchievementsRoom", "zoom_achievement_all_mg_without_skip").Controller.AddStateRecord(new Link.StateRecord("achievement_all_mg_without_skip", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_collect_all_moons"); GetLink(m, "AchievementsRoom", "zoom_achievement_collect_all_moons").Controller.AddStateRecord(new Link.StateRecord("achievement_collect_all_moons", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_collect_all_cats"); GetLink(m, "AchievementsRoom", "zoom_achievement_collect_all_cats").Controller.AddStateRecord(new Link.StateRecord("achievement_collect_all_cats", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_collect_all_crowns"); GetLink(m, "AchievementsRoom", "zoom_achievement_collect_all_crowns").Controller.AddStateRecord(new Link.StateRecord("achievement_collect_all_crowns", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_collect_all_portraits"); GetLink(m, "AchievementsRoom", "zoom_achievement_collect_all_portraits").Controller.AddStateRecord(new Link.StateRecord("achievement_collect_all_portraits", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_collect_all_collections"); GetLink(m, "AchievementsRoom", "zoom_achievement_collect_all_collections").Controller.AddStateRecord(new Link.StateRecord("achievement_collect_all_collections", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_save_azar"); GetLink(m, "AchievementsRoom", "zoom_achievement_save_azar").Controller.AddStateRecord(new Link.StateRecord("achievement_save_azar", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_save_everyone"); GetLink(m, "AchievementsRoom", "zoom_achievement_save_everyone").Controller.AddStateRecord(new Link.StateRecord("achievement_save_everyone", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_revive_pegasus"); GetLink(m, "AchievementsRoom", "zoom_achievement_revive_pegasus").Controller.AddStateRecord(new Link.StateRecord("achievement_revive_pegasus", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_complete_squirrel"); GetLink(m, "AchievementsRoom", "zoom_achievement_complete_squirrel").Controller.AddStateRecord(new Link.StateRecord("achievement_complete_squirrel", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_save_soul"); GetLink(m, "AchievementsRoom", "zoom_achievement_save_soul").Controller.AddStateRecord(new Link.StateRecord("achievement_save_soul", true));

		// Map and MapCE are special rooms added between the two blocks of achievement zooms. The
		// later achievement lines depend only on AchievementsRoom, which already exists, so this
		// placement does not affect them.
		AddSpecialRoom(m, "Map");
		AddSpecialRoom(m, "MapCE");

		// These four achievement zooms join AchievementsRoom with the same one-line pattern, each
		// with a single true record named after the zoom.
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_1_ho_without_hint"); GetLink(m, "AchievementsRoom", "zoom_achievement_1_ho_without_hint").Controller.AddStateRecord(new Link.StateRecord("achievement_1_ho_without_hint", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_all_ho_without_hint"); GetLink(m, "AchievementsRoom", "zoom_achievement_all_ho_without_hint").Controller.AddStateRecord(new Link.StateRecord("achievement_all_ho_without_hint", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_ho_less_than_time"); GetLink(m, "AchievementsRoom", "zoom_achievement_ho_less_than_time").Controller.AddStateRecord(new Link.StateRecord("achievement_ho_less_than_time", true));
		AddZoomToScene (m, "AchievementsRoom", "zoom_achievement_1_mg_without_skip"); GetLink(m, "AchievementsRoom", "zoom_achievement_1_mg_without_skip").Controller.AddStateRecord(new Link.StateRecord("achievement_1_mg_without_skip", true));

		// Scenes
		AddMainScene(m, "01_princess_room", "SE");

		// 01_princess_room was registered just above as a MainSceneContainer with section "SE".
		// Each AddZoomToScene adds a zoom container with a link from the scene and a link back to
		// it.
		AddZoomToScene(m, "01_princess_room", "01pr_Z_teatable");
		AddZoomToScene(m, "01_princess_room", "01pr_Z_cage");
		// AddZoomToZoom makes the crown zoom reachable from 01pr_Z_cage rather than from the room.
		// So the cage must be created first, and any later GetLink for this crown has to name the
		// cage as its source.
		AddZoomToZoom(m, "01pr_Z_cage", "01_zoom_find_collection_crown_18");
		AddZoomToScene(m, "01_princess_room", "01pr_Z_mirror");
		// The mirror zoom holds two inner zooms, a portrait find and the mirror box. Each is
		// linked both ways with 01pr_Z_mirror only.
		AddZoomToZoom(m, "01pr_Z_mirror", "01_zoom_find_collection_portrait_01");
		AddZoomToZoom(m, "01pr_Z_mirror", "01pr_Z_mirror_box_mmg");
		AddZoomToScene(m, "01_princess_room", "01pr_Z_door");
		AddZoomToScene(m, "01_princess_room", "01pr_Z_story_ho");
		// The story HO zoom link gets a true record on "01pr_active_object_click_nanny". This line
		// must stay after the AddZoomToScene that adds the link, because GetLink only looks links
		// up and never creates them.
		GetLink(m, "01_princess_room", "01pr_Z_story_ho").Controller.AddStateRecord(new Link.StateRecord("01pr_active_object_click_nanny", true));
		
		// Special for 01pr_Z_mirror_box_mmg
		GetLink(m, "01pr_Z_mirror", "01pr_Z_mirror_box_mmg").Controller.AddStateRecord(new Link.StateRecord("01prZt_tool_find_01_incense_sticks", true));

		// Initialy disabled, but required to set for consistency
		GetLink(m, "01pr_Z_mirror", "01pr_Z_mirror_box_mmg").Controller.AddStateRecord(new Link.StateRecord("01prZm_open_chest_interactive", false));
		// Crown require state. Source: bug with incense sticks. Need for tutorial
		GetLink(m, "01pr_Z_cage", "01_zoom_find_collection_crown_18").Controller.AddStateRecord(new Link.StateRecord("01_find_collection_crown_18", false));

		// Simple links
		Link door_open01 = GetLink(m, "01_princess_room", "01pr_Z_door");
		// door_open01 keeps the link returned by GetLink, so the record is added through the local
		// instead of a second lookup. The door zoom gets one true record on
		// "01_dragons_interactive".
		door_open01.Controller.AddStateRecord(new Link.StateRecord("01_dragons_interactive", true));
		Link tea_table_open = GetLink(m, "01_princess_room", "01pr_Z_teatable");
		// The tea table zoom is gated on a single true record for finding the earth triangle tool.
		tea_table_open.Controller.AddStateRecord(new Link.StateRecord("01pr_tool_find_01_earth_triangle", true));
		
		// AddScene registers a plain Container, not a MainSceneContainer, so it has no section and
		// no links. Every HO and MG container is made this way and connected in the links section
		// further down.
		AddScene(m, "01_jewelry_ho");
		AddScene(m, "01_jewelry_ho_2");
		
		// All of the numbered main scenes from 01 to 22 use section "SE". Further down,
		// 00_wedding_room uses "CE0" and the "ce_" scenes use "CE".
		AddMainScene(m, "02_corridor", "SE");
		AddZoomToScene(m, "02_corridor", "02c_Z_cage");
		AddZoomToScene(m, "02_corridor", "02c_Z_flowers");
		AddZoomToScene(m, "02_corridor", "02_zoom_gurad");
		AddZoomToScene(m, "02_corridor", "02_zoom_find_collection_portrait_02");

		AddMainScene(m, "03_bridge", "SE");
		AddZoomToScene(m, "03_bridge", "03_zoom_mechanism");
		AddZoomToScene(m, "03_bridge", "03_zoom_vines");
		AddZoomToScene(m, "03_bridge", "03_zoom_belongings");
		AddZoomToScene(m, "03_bridge", "03_zoom_sign");
		// The castle zoom exists twice, as 03_zoom_castle here and 04_zoom_castle under
		// 04_fountain. Both get a false record for "05_mirror_complete". The two lantern zooms at
		// 05_castle_entrance get the same state as true.
		AddZoomToScene(m, "03_bridge", "03_zoom_castle");
		// Castle available on level start
		GetLink(m, "03_bridge", "03_zoom_castle").Controller.AddStateRecord(new Link.StateRecord("05_mirror_complete", false));

		// 03_bridge_mg is created here with no links. Its link from 03_bridge, its two records and
		// its link back are all added in the links section.
		AddScene(m, "03_bridge_mg");

		AddMainScene(m, "04_fountain", "SE");
		AddZoomToScene(m, "04_fountain", "04_zoom_statue");
		AddZoomToScene(m, "04_fountain", "04_zoom_carriage");
		AddZoomToScene(m, "04_fountain", "04_zoom_roses");
		// 04_zoom_roses_2 is nested in 04_zoom_roses, so it is reached through the roses zoom.
		// Four rod states are later recorded true on the link between these two zooms.
		AddZoomToZoom(m, "04_zoom_roses", "04_zoom_roses_2");
		AddZoomToScene(m, "04_fountain", "04_zoom_castle");
		// Castle available on level start
		GetLink(m, "04_fountain", "04_zoom_castle").Controller.AddStateRecord(new Link.StateRecord("05_mirror_complete", false));
		AddZoomToScene(m, "04_fountain", "04_zoom_flynote");
		AddZoomToScene(m, "04_fountain", "04_zoom_find_collection_crown_2");
		// Crown require state. Source: bug with incense sticks. Need for tutorial
		GetLink(m, "04_fountain", "04_zoom_find_collection_crown_2").Controller.AddStateRecord(new Link.StateRecord("04_find_collection_crown_2", false));

		AddScene(m, "04_fountain_ho");
		// An HO scene can own zooms as well. 04f_zoom_rainbow is linked both ways with
		// 04_fountain_ho, and its records are later looked up from that HO, not from 04_fountain.
		AddZoomToScene(m, "04_fountain_ho", "04f_zoom_rainbow");
		
		// 04_fountain_ho_2 is not linked from 04_fountain. In the links section it is joined both
		// ways with 17_garden_fountain instead.
		AddScene(m, "04_fountain_ho_2");
		
		AddMainScene(m, "05_castle_entrance", "SE");
		AddZoomToScene(m, "05_castle_entrance", "05_zoom_elder");
		AddZoomToScene(m, "05_castle_entrance", "05_zoom_grate");
		AddZoomToScene(m, "05_castle_entrance", "05_zoom_postament");
		AddZoomToScene(m, "05_castle_entrance", "05_zoom_lantern_left");
		AddZoomToScene(m, "05_castle_entrance", "05_zoom_lantern_right");
		AddZoomToScene(m, "05_castle_entrance", "05_zoom_find_collection_crown_1");
		// Crown require state. Source: broken gate. Need for tutorial
		GetLink(m, "05_castle_entrance", "05_zoom_find_collection_crown_1").Controller.AddStateRecord(new Link.StateRecord("05_find_collection_crown_1", false));

		// The elements MG is linked from 05_castle_entrance in the links section. There it gets a
		// true record on "05_click_mg" and a false record on "05mg_elements".
		AddScene(m, "05_elements_mg");

		AddMainScene(m, "06_hall", "SE");
		AddZoomToScene(m, "06_hall", "06_zoom_air_door");
		AddZoomToScene(m, "06_hall", "06_zoom_fire_door");
		AddZoomToScene(m, "06_hall", "06_zoom_door");
		AddZoomToScene(m, "06_hall", "06_zoom_moondial");
		AddZoomToScene(m, "06_hall", "06_zoom_layla");
		AddZoomToScene(m, "06_hall", "06_zoom_marriage_proposal");
		// The piano zoom is an ordinary zoom of 06_hall. Its only record, added later, is true on
		// "06_click_sarcophagus".
		AddZoomToScene(m, "06_hall", "06_zoom_piano_mmg");
		AddZoomToScene(m, "06_hall", "06_zoom_elder");
		
		// The hall's two MG containers get links in both directions in the links section. Those
		// links carry open and close states, plus one record on the link from the fight MG back to
		// the hall.
		AddScene(m, "06_music_mg");
		AddScene(m, "06_fight_mg");
		
		AddMainScene(m, "07_water_cell", "SE");
		AddZoomToScene(m, "07_water_cell", "07_zoom_windowsill");
		AddZoomToScene(m, "07_water_cell", "07_zoom_aquarium");
		AddZoomToScene(m, "07_water_cell", "07_zoom_chest");
		AddZoomToScene(m, "07_water_cell", "07_zoom_leyla");
		AddZoomToScene(m, "07_water_cell", "07_zoom_find_collection_crown_16");
		AddZoomToScene(m, "07_water_cell", "07_zoom_find_collection_portrait_03");
		// Crown special state records
		GetLink(m, "07_water_cell", "07_zoom_find_collection_crown_16").Controller.AddStateRecord(new Link.StateRecord("07_find_collection_crown_16", false));
		
		AddMainScene(m, "08_earth_cell", "SE");
		AddZoomToScene(m, "08_earth_cell", "08_zoom_hatch");
		AddZoomToScene(m, "08_earth_cell", "08_zoom_roots");
		AddZoomToScene(m, "08_earth_cell", "08_zoom_sofa");
		AddZoomToScene(m, "08_earth_cell", "08_zoom_wardrobe");
		AddZoomToScene(m, "08_earth_cell", "08_zoom_exit");
		AddZoomToScene(m, "08_earth_cell", "08_zoom_earth_door");
		AddZoomToScene(m, "08_earth_cell", "08_zoom_find_collection_portrait_04");
		// The comics zoom here later gets one true record for clicking the character and one false
		// record for the comic itself. Most comics zooms in this file follow that shape.
		AddZoomToScene(m, "08_earth_cell", "08_zoom_comics_isa");

		// Both wardrobe HOs are linked from 08_earth_cell in the links section. The second is
		// gated on "09_found_mg_parts", a state whose prefix names the roof scene.
		AddScene(m, "08_wardrobe_ho_1");
		AddScene(m, "08_wardrobe_ho_2");
		
		AddMainScene(m, "09_earth_roof", "SE");
		AddZoomToScene(m, "09_earth_roof", "09_zoom_feeder");
		AddZoomToScene(m, "09_earth_roof", "09_zoom_light");
		AddZoomToScene(m, "09_earth_roof", "09_zoom_table");
		AddZoomToScene(m, "09_earth_roof", "09_zoom_cats");
		// Cat collection zooms are plain scene zooms. Unlike the crowns, none of them gets a
		// matching zoom in CollectionRoom in this file.
		AddZoomToScene(m, "09_earth_roof", "09_zoom_find_collection_cat_01");
		AddZoomToScene(m, "09_earth_roof", "09_zoom_find_collection_crown_4");

		AddMainScene(m, "10_air_room", "SE");
		AddZoomToScene(m, "10_air_room", "10_zoom_dragonflies");
		AddZoomToScene(m, "10_air_room", "10_zoom_table");
		AddZoomToScene(m, "10_air_room", "10_zoom_air_prince");
		AddZoomToScene(m, "10_air_room", "10_zoom_crystalls");
		AddZoomToScene(m, "10_air_room", "10_zoom_find_collection_portrait_05");
		AddZoomToScene(m, "10_air_room", "10_zoom_flynote");
		// This crown's state in CollectionRoom is "10_find_collection_crown_8", whose prefix
		// matches 10_air_room, the scene that holds this pickup zoom.
		AddZoomToScene(m, "10_air_room", "10_zoom_find_collection_crown_8");

		AddScene(m, "10_air_room_mg");

		// The two air room HOs are gated from 10_air_room later. The second one opens on
		// "11_find_firefly", a state with the balcony's prefix.
		AddScene(m, "10_air_room_ho_1");
		AddScene(m, "10_air_room_ho_2");
		
		AddMainScene(m, "11_balcony", "SE");
		AddZoomToScene(m, "11_balcony", "11_zoom_water");
		AddZoomToScene(m, "11_balcony", "11_zoom_pillows");
		AddZoomToScene(m, "11_balcony", "11_zoom_chess");
		AddZoomToScene(m, "11_balcony", "11_zoom_chair");
		AddZoomToScene(m, "11_balcony", "11_zoom_find_collection_portrait_06");
		AddZoomToScene(m, "11_balcony", "11_zoom_flynote");
		
		AddMainScene(m, "12_fire_cell", "SE");
		AddZoomToScene(m, "12_fire_cell", "12_zoom_circledoor");
		AddZoomToScene(m, "12_fire_cell", "12_zoom_phoenix");
		AddZoomToScene(m, "12_fire_cell", "12_zoom_fire_prince");
		AddZoomToScene(m, "12_fire_cell", "12_zoom_find_collection_portrait_07");
		AddZoomToScene(m, "12_fire_cell", "12_zoom_flynote");
		AddZoomToScene(m, "12_fire_cell", "12_zoom_comics_isa");

		AddScene(m, "12_picture_ho_1");
		AddScene(m, "12_picture_ho_2");
		
		AddMainScene(m, "13_lab", "SE");
		AddZoomToScene(m, "13_lab", "13_zoom_fireplace");
		AddZoomToScene(m, "13_lab", "13_zoom_cauldron");
		AddZoomToScene(m, "13_lab", "13_zoom_skulls");
		AddZoomToScene(m, "13_lab", "13_zoom_flasks");
		AddZoomToScene(m, "13_lab", "13_zoom_find_collection_portrait_08");
		AddZoomToScene(m, "13_lab", "13_zoom_find_collection_cat_02");
		
		AddScene(m, "13_lab_mg");
		
		AddMainScene(m, "14_prison_cell", "SE");
		AddZoomToScene(m, "14_prison_cell", "14_zoom_table");
		AddZoomToScene(m, "14_prison_cell", "14_zoom_exit");
		AddZoomToScene(m, "14_prison_cell", "14_zoom_flynote");
		AddZoomToScene(m, "14_prison_cell", "14_zoom_find_collection_crown_5");

		AddScene(m, "14_cell_ho_1");
		AddScene(m, "14_cell_ho_2");	
		// 14_zoom_ho_wall is linked to the HO scene 14_cell_ho_2, so it is reached from inside
		// that HO rather than from 14_prison_cell. The HO must therefore be created on the line
		// above.
		AddZoomToScene(m, "14_cell_ho_2", "14_zoom_ho_wall");
		
		AddScene(m, "14_lock_mg");
		
		AddMainScene(m, "15_bridge_otherside", "SE");
		AddZoomToScene(m, "15_bridge_otherside", "15_zoom_bridge");
		AddZoomToScene(m, "15_bridge_otherside", "15_zoom_sign");
		AddZoomToScene(m, "15_bridge_otherside", "15_zoom_pegasus");
		AddZoomToScene(m, "15_bridge_otherside", "15_zoom_fire");
		AddZoomToScene(m, "15_bridge_otherside", "15_zoom_find_collection_cat_03");
		AddZoomToScene(m, "15_bridge_otherside", "15_zoom_find_collection_crown_9");
		AddScene(m, "15_mirror_mg");
		// 15_mirror_mg is an MG container with a zoom of its own. The scroll zoom's single true
		// record is later looked up from 15_mirror_mg.
		AddZoomToScene(m, "15_mirror_mg", "15mg_zoom_scroll");
		
		AddMainScene(m, "16_castle_backyard", "SE");
		AddZoomToScene(m, "16_castle_backyard", "16_zoom_garden");
		AddZoomToScene(m, "16_castle_backyard", "16_zoom_owl");
		AddZoomToScene(m, "16_castle_backyard", "16_zoom_entrance");
		AddZoomToScene(m, "16_castle_backyard", "16_zoom_library_entrance");
		AddZoomToScene(m, "16_castle_backyard", "16_zoom_elder");
		AddZoomToScene(m, "16_castle_backyard", "16_zoom_find_collection_crown_11");

		AddScene(m, "16_phoenix_ho_1");
		AddScene(m, "16_phoenix_ho_2");	
		
		AddMainScene(m, "17_garden_fountain", "SE");
		AddZoomToScene(m, "17_garden_fountain", "17_zoom_batterflies");
		AddZoomToScene(m, "17_garden_fountain", "17_zoom_entrance");
		AddZoomToScene(m, "17_garden_fountain", "17_zoom_find_collection_crown_14");
		AddZoomToScene(m, "17_garden_fountain", "17_zoom_elder");
		
		AddScene(m, "17_moonface_mg");
		
		AddMainScene(m, "18_garden_core", "SE");
		AddZoomToScene(m, "18_garden_core", "18_zoom_lamps");
		AddZoomToScene(m, "18_garden_core", "18_zoom_goblet");
		AddZoomToScene(m, "18_garden_core", "18_zoom_bench");
		AddZoomToScene(m, "18_garden_core", "18_zoom_flynote");
		AddZoomToScene(m, "18_garden_core", "18_zoom_find_collection_crown_13");
		
		AddMainScene(m, "19_library", "SE");
		AddZoomToScene(m, "19_library", "19_zoom_table");
		AddZoomToScene(m, "19_library", "19_zoom_book");
		AddZoomToScene(m, "19_library", "19_zoom_shield");
		AddZoomToScene(m, "19_library", "19_zoom_books");
		AddZoomToScene(m, "19_library", "19_zoom_find_collection_crown_15");
		
		AddMainScene(m, "20_underground", "SE");
		AddZoomToScene(m, "20_underground", "20_zoom_virgo");
		AddZoomToScene(m, "20_underground", "20_zoom_god");
		AddZoomToScene(m, "20_underground", "20_zoom_death");
		AddZoomToScene(m, "20_underground", "20_zoom_gargoyle");
		AddZoomToScene(m, "20_underground", "20_zoom_flynote");
		AddZoomToScene(m, "20_underground", "20_zoom_find_collection_crown_17");
		
		AddScene(m, "20_underground_door_mg");
		
		AddMainScene(m, "21_treasury", "SE");
		AddZoomToScene(m, "21_treasury", "21_zoom_symbols");
		AddZoomToScene(m, "21_treasury", "21_zoom_blue_statue");
		AddZoomToScene(m, "21_treasury", "21_zoom_red_statue");
		AddZoomToScene(m, "21_treasury", "21_zoom_artifact");
		AddZoomToScene(m, "21_treasury", "21_zoom_find_collection_crown_20");
		
		AddScene(m, "21_treasures_ho_1");
		AddScene(m, "21_treasury_mg");
		AddScene(m, "21_treasures_ho_2");
		
		AddMainScene(m, "22_metal_room", "SE");
		AddZoomToScene(m, "22_metal_room", "22_zoom_throne");
		AddZoomToScene(m, "22_metal_room", "22_zoom_door");
		AddZoomToScene(m, "22_metal_room", "22_zoom_crystals");
		// 22_zoom_crystals_2 is nested in 22_zoom_crystals in the same way as the roses and cage
		// zooms, so the outer zoom must exist first.
		AddZoomToZoom(m, "22_zoom_crystals", "22_zoom_crystals_2");
		AddZoomToScene(m, "22_metal_room", "22_zoom_skulls");
		AddZoomToScene(m, "22_metal_room", "22_zoom_statue");
		AddZoomToScene(m, "22_metal_room", "22_zoom_exit");
		AddZoomToScene(m, "22_metal_room", "22_zoom_owl");
		AddZoomToScene(m, "22_metal_room", "22_zoom_guard");
		AddZoomToScene(m, "22_metal_room", "22_zoom_find_collection_cat_04");
		AddZoomToScene(m, "22_metal_room", "22_zoom_flynote");
		AddZoomToScene(m, "22_metal_room", "22_zoom_find_collection_crown_19");
		
		// 00_wedding_room is the only scene with section "CE0". Its one scene link goes to
		// 01_jewelry_ho_2, an HO created among the "SE" scenes, so containers are shared across
		// sections.
		AddMainScene(m, "00_wedding_room", "CE0");
		AddZoomToScene(m, "00_wedding_room", "00_zoom_teatable");
		AddZoomToScene(m, "00_wedding_room", "00_zoom_door");
		AddZoomToScene(m, "00_wedding_room", "00_zoom_candles");
		AddZoomToScene(m, "00_wedding_room", "00_zoom_mirror");
		AddZoomToScene(m, "00_wedding_room", "00_zoom_nanny");
		
		// The "ce_" scenes use section "CE". Links whose source is a "ce_" container lead only to
		// other "ce_" containers, except the link from ce_14_isa_story_ho to ExtraScreen.
		AddMainScene(m, "ce_01_princess_room", "CE");
		AddZoomToScene(m, "ce_01_princess_room", "ce_01_zoom_bureau");
		AddZoomToScene(m, "ce_01_princess_room", "ce_01_zoom_table");
		AddZoomToScene(m, "ce_01_princess_room", "ce_01_zoom_cage");
		AddZoomToScene(m, "ce_01_princess_room", "ce_01_zoom_door");
		AddZoomToScene(m, "ce_01_princess_room", "ce_01_zoom_mirror");
		AddZoomToScene(m, "ce_01_princess_room", "ce_01_zoom_flynote");
		AddZoomToScene(m, "ce_01_princess_room", "ce_01_zoom_find_collection_crown_21");
		
		AddMainScene(m, "ce_02_corridor", "CE");
		AddZoomToScene(m, "ce_02_corridor", "ce_02_zoom_dragon");
		AddZoomToScene(m, "ce_02_corridor", "ce_02_zoom_table");
		AddZoomToScene(m, "ce_02_corridor", "ce_02_zoom_door_mechanism");
		AddZoomToScene(m, "ce_02_corridor", "ce_02_zoom_nanny");
		AddZoomToScene(m, "ce_02_corridor", "ce_02_zoom_flynote");
		AddZoomToScene(m, "ce_02_corridor", "ce_02_zoom_isa");
		AddZoomToScene(m, "ce_02_corridor", "ce_02_zoom_find_collection_crown_3");
		
		AddMainScene(m, "ce_03_nannys_room", "CE");
		AddZoomToScene(m, "ce_03_nannys_room", "ce_03_zoom_bed");
		AddZoomToScene(m, "ce_03_nannys_room", "ce_03_zoom_fireplace");
		AddZoomToScene(m, "ce_03_nannys_room", "ce_03_zoom_picture");
		AddZoomToScene(m, "ce_03_nannys_room", "ce_03_zoom_find_collection_cat_05");
		
		AddScene(m, "ce_03_cupboard_ho_1");
		AddScene(m, "ce_03_cupboard_ho_2");

		AddMainScene(m, "ce_04_lake", "CE");
		AddZoomToScene(m, "ce_04_lake", "ce_04_zoom_boat");
		AddZoomToScene(m, "ce_04_lake", "ce_04_zoom_grass");
		AddZoomToScene(m, "ce_04_lake", "ce_04_zoom_tree");
		AddZoomToScene(m, "ce_04_lake", "ce_04_zoom_waterfall");
		AddZoomToScene(m, "ce_04_lake", "ce_04_zoom_mermaid");
		AddZoomToScene(m, "ce_04_lake", "ce_04_zoom_find_collection_crown_10");

		AddScene(m, "ce_04_spider_mg");
		
		AddMainScene(m, "ce_05_forest", "CE");
		AddZoomToScene(m, "ce_05_forest", "ce_05_zoom_arbour");
		AddZoomToScene(m, "ce_05_forest", "ce_05_zoom_tree");
		AddZoomToScene(m, "ce_05_forest", "ce_05_zoom_find_collection_crown_12");
		AddScene(m, "ce_05_owl_mg");
		
		AddMainScene(m, "ce_06_square", "CE");
		AddZoomToScene(m, "ce_06_square", "ce_06_zoom_bridge");
		AddZoomToScene(m, "ce_06_square", "ce_06_zoom_panther");
		AddZoomToScene(m, "ce_06_square", "ce_06_zoom_mechanism");
		AddZoomToScene(m, "ce_06_square", "ce_06_zoom_telescope");
		AddZoomToScene(m, "ce_06_square", "ce_06_zoom_find_collection_crown_7");
		
		AddScene(m, "ce_06_animals_mg");
		
		AddMainScene(m, "ce_07_hall", "CE");
		AddZoomToScene(m, "ce_07_hall", "ce_07_zoom_table");
		AddZoomToScene(m, "ce_07_hall", "ce_07_zoom_door");
		AddZoomToScene(m, "ce_07_hall", "ce_07_zoom_gargoyle");
		AddZoomToScene(m, "ce_07_hall", "ce_07_zoom_cabinet");
		AddZoomToScene(m, "ce_07_hall", "ce_07_basement_door");
		AddZoomToScene(m, "ce_07_hall", "ce_07_zoom_flynote");
		AddZoomToScene(m, "ce_07_hall", "ce_07_zoom_wood_goblin");
		// Portrait state records
		AddZoomToScene(m, "ce_07_hall", "ce_07_zoom_find_collection_portrait_09");
		
		AddScene(m, "ce_07_portrait_mg");
		
		AddMainScene(m, "ce_08_room_with_souls", "CE");
		AddZoomToScene(m, "ce_08_room_with_souls", "ce_08_zoom_stand");
		AddZoomToScene(m, "ce_08_room_with_souls", "ce_08_zoom_mirror_1");
		AddZoomToScene(m, "ce_08_room_with_souls", "ce_08_zoom_mirror_2");
		AddZoomToScene(m, "ce_08_room_with_souls", "ce_08_zoom_portal");
		AddZoomToScene(m, "ce_08_room_with_souls", "ce_08_zoom_statue");
		AddZoomToScene(m, "ce_08_room_with_souls", "ce_08_zoom_wood_goblin");
		
		AddZoomToScene(m, "ce_08_room_with_souls", "ce_08_zoom_find_collection_cat_06");
		
		AddMainScene(m, "ce_09_secret_room", "CE");
		AddZoomToScene(m, "ce_09_secret_room", "ce_09_zoom_fireplace");
		AddZoomToScene(m, "ce_09_secret_room", "ce_09_zoom_chest");
		AddZoomToScene(m, "ce_09_secret_room", "ce_09_zoom_cabinet");
		// Portrait state records
		AddZoomToScene(m, "ce_09_secret_room", "ce_09_zoom_find_collection_portrait_10");
		
		AddScene(m, "ce_09_gates_ho_1");
		AddScene(m, "ce_09_gates_ho_2");
		
		AddMainScene(m, "ce_10_haunted_castle", "CE");
		AddZoomToScene(m, "ce_10_haunted_castle", "ce_10_zoom_mechnism");
		AddZoomToScene(m, "ce_10_haunted_castle", "ce_10_zoom_belongings");
		AddZoomToScene(m, "ce_10_haunted_castle", "ce_10_zoom_carriage");
		
		AddMainScene(m, "ce_11_doors", "CE");
		AddZoomToScene(m, "ce_11_doors", "ce_11_zoom_basement_door");
		AddZoomToScene(m, "ce_11_doors", "ce_11_zoom_tree");
		AddZoomToScene(m, "ce_11_doors", "ce_11_zoom_castle_door");
		AddZoomToScene(m, "ce_11_doors", "ce_11_zoom_find_collection_cat_07");
		AddZoomToScene(m, "ce_11_doors", "ce_11_zoom_flynote");
		AddZoomToScene(m, "ce_11_doors", "ce_11_zoom_elder");
		
		AddScene(m, "ce_11_key_mg");
		
		AddMainScene(m, "ce_12_castle_hall", "CE");
		AddZoomToScene(m, "ce_12_castle_hall", "ce_12_zoom_floor");
		AddZoomToScene(m, "ce_12_castle_hall", "ce_12_zoom_isa");
		
		AddMainScene(m, "ce_13_basement", "CE");
		AddZoomToScene(m, "ce_13_basement", "ce_13_zoom_candles");
		AddZoomToScene(m, "ce_13_basement", "ce_13_zoom_cave");
		AddZoomToScene(m, "ce_13_basement", "ce_13_zoom_find_collection_cat_08");
		AddZoomToScene(m, "ce_13_basement", "ce_13_zoom_flynote");
		
		AddScene(m, "ce_13_skull_ho_1");
		// ce_13_skull_ho_1 gets its link back to ce_13_basement here, right after creation. The
		// link from the basement into the HO, with its records, is added in the links section. The
		// basement is registered a few lines above, which this call needs.
		AddLink(m, "ce_13_skull_ho_1", "ce_13_basement");
		AddScene(m, "ce_13_skull_ho_2");
		AddLink(m, "ce_13_skull_ho_2", "ce_13_basement");

		AddScene(m, "ce_14_isa_story_ho");
		// ce_14_isa_story_ho gets only an outgoing link, to the ExtraScreen special room created
		// in the special rooms block.
		AddLink(m, "ce_14_isa_story_ho", "ExtraScreen");

		// Links
		
		// 01_jewelry_ho's links
		Link link01 = new Link(m.GetContainer("01_jewelry_ho"));
		// link01 is built by hand. A Link toward 01_jewelry_ho is constructed and given a true
		// record for "01prZm_autoevent_open_drawer" and a false one for
		// "01j_tool_find_01_room_key". Only after that is it attached to the princess room. This
		// matches AddLink followed by GetLink, except that the records exist before the link is
		// added.
		link01.Controller.AddStateRecord(new Link.StateRecord("01prZm_autoevent_open_drawer", true));
		link01.Controller.AddStateRecord(new Link.StateRecord("01j_tool_find_01_room_key", false));
		
		// 01_princess_room's link to 01_jewelry_ho
		m.GetContainer("01_princess_room").AddLink(link01);
		
		// 01_princess_room's link to 02_corridor
		Link link02 = new Link(m.GetContainer("02_corridor"));
		// link02 leads to 02_corridor and gets a true record on the door-handle click state before
		// AddLink attaches it to the princess room.
		link02.Controller.AddStateRecord(new Link.StateRecord("01prZd_active_object_click_handle", true));
		m.GetContainer("01_princess_room").AddLink(link02);

		// Simple links
		// 01_jewelry_ho's link to 01_princess_room
		AddLink(m, "01_jewelry_ho", "01_princess_room");
		// 02_corridor's link to 01_princess_room
		AddLink(m, "02_corridor", "01_princess_room");
		// 02_corridor's guard require state. Zoom disables, when feature flynote is closed
		GetLink(m, "02_corridor", "02_zoom_gurad").Controller.AddStateRecord(new Link.StateRecord("02_close_feature_flynote", false));
		
		// 02_corridor's link to 03_bridge
		AddLink(m, "02_corridor", "03_bridge");
		// The corridor-to-bridge link is gated on "02_map_interactive" being true. From here on
		// most links follow AddLink, then GetLink on the same ID pair, so each GetLink finds the
		// link added just before.
		GetLink(m, "02_corridor", "03_bridge").Controller.AddStateRecord(new Link.StateRecord("02_map_interactive", true));

		// 03_bridge's link to 04_fountain
		AddLink(m, "03_bridge", "04_fountain");
		// "03_all_branches_removed" is recorded true on the bridge-to-fountain link and false on
		// the vines zoom link. The two links are keyed to one state with opposite values.
		GetLink(m, "03_bridge", "04_fountain").Controller.AddStateRecord(new Link.StateRecord("03_all_branches_removed", true));
		// 03_bridges zoom_vines require state for consistency
		GetLink(m, "03_bridge", "03_zoom_vines").Controller.AddStateRecord(new Link.StateRecord("03_all_branches_removed", false));
		
		// 03_bridge's link to 03_bridge_mg
		AddLink(m, "03_bridge", "03_bridge_mg");
		// The bridge MG link is true on "03_roses_interactive" and false on "03_bridge_mg_2". The
		// second state is also false on 03_zoom_castle and true on the link to 05_castle_entrance.
		GetLink(m, "03_bridge", "03_bridge_mg").Controller.AddStateRecord(new Link.StateRecord("03_roses_interactive", true));
		GetLink(m, "03_bridge", "03_bridge_mg").Controller.AddStateRecord(new Link.StateRecord("03_bridge_mg_2", false));
		
		// Some other links
		GetLink(m, "03_bridge", "03_zoom_mechanism").Controller.AddStateRecord(new Link.StateRecord("03_cutscene_falling_bridge", true));
		// The mechanism zoom is true on the falling-bridge cutscene state and false on
		// "03_roses_interactive", the same state recorded true on the bridge MG link above.
		GetLink(m, "03_bridge", "03_zoom_mechanism").Controller.AddStateRecord(new Link.StateRecord("03_roses_interactive", false));
		GetLink(m, "03_bridge", "03_zoom_castle").Controller.AddStateRecord(new Link.StateRecord("03_bridge_mg_2", false));

		// 03_bridge's link to 05_castle_entrance
		AddLink(m, "03_bridge", "05_castle_entrance");
		GetLink(m, "03_bridge", "05_castle_entrance").Controller.AddStateRecord(new Link.StateRecord("03_bridge_mg_2", true));
		
		// 03_bridge_mg's link to 03_bridge
		AddLink(m, "03_bridge_mg", "03_bridge");
		
		// 04_fountain's link to 03_bridge
		AddLink(m, "04_fountain", "03_bridge");
		
		// 04_fountain's link to 04_fountain_ho
		AddLink(m, "04_fountain", "04_fountain_ho");
		// The fountain HO link is true on "04_find_rose_lever" and false on "04_find_sapphire_3".
		// The lever state is also recorded false on 04_zoom_statue.
		GetLink(m, "04_fountain", "04_fountain_ho").Controller.AddStateRecord(new Link.StateRecord("04_find_rose_lever", true));
		GetLink(m, "04_fountain", "04_fountain_ho").Controller.AddStateRecord(new Link.StateRecord("04_find_sapphire_3", false));

		// 04_zoom_statue require to find lever
		GetLink(m, "04_fountain", "04_zoom_statue").Controller.AddStateRecord(new Link.StateRecord("04_find_rose_lever", false));
		// 04_zoom_roses link to 04_zoom_roses_2
		GetLink(m, "04_fountain", "04_zoom_roses").Controller.AddStateRecord(new Link.StateRecord("04_apply_incense_sticks", true));
		// The roses zoom is true on "04_apply_incense_sticks" and false on
		// "04_zoom_roses_all_sticks_completed". The second state is the one recorded true on the
		// bamboo tool link.
		GetLink(m, "04_fountain", "04_zoom_roses").Controller.AddStateRecord(new Link.StateRecord("04_zoom_roses_all_sticks_completed", false));
		// The link into the nested 04_zoom_roses_2 gets four separate true records, one per rod
		// state. It must be looked up from 04_zoom_roses, its parent zoom.
		GetLink(m, "04_zoom_roses", "04_zoom_roses_2").Controller.AddStateRecord(new Link.StateRecord("04_roses_rod_1", true));
		GetLink(m, "04_zoom_roses", "04_zoom_roses_2").Controller.AddStateRecord(new Link.StateRecord("04_roses_rod_2", true));
		GetLink(m, "04_zoom_roses", "04_zoom_roses_2").Controller.AddStateRecord(new Link.StateRecord("04_roses_rod_3", true));
		GetLink(m, "04_zoom_roses", "04_zoom_roses_2").Controller.AddStateRecord(new Link.StateRecord("04_roses_rod_4", true));
		
		// 04_fountain_ho's link to 04_fountain
		AddLink(m, "04_fountain_ho", "04_fountain");
		// The rainbow zoom belongs to 04_fountain_ho, so its link is looked up from that HO. It is
		// true on "04f_event_add_all_bead" and false on "04f_rainbow_interactive".
		GetLink(m, "04_fountain_ho", "04f_zoom_rainbow").Controller.AddStateRecord(new Link.StateRecord("04f_event_add_all_bead", true));
		GetLink(m, "04_fountain_ho", "04f_zoom_rainbow").Controller.AddStateRecord(new Link.StateRecord("04f_rainbow_interactive", false));

		// 05_castle_entrance's link to 03_bridge
		AddLink(m, "05_castle_entrance", "03_bridge");
		// 05_castle_entrance -> elder
		GetLink(m, "05_castle_entrance", "05_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("05_click_comics_elder_1", true));
		// The elder zoom carries three records: click-comics true, the comics state false, and
		// "05_apply_staff" true.
		GetLink(m, "05_castle_entrance", "05_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("05c_comics_elder_1", false));
		GetLink(m, "05_castle_entrance", "05_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("05_apply_staff", true));
		// Rings need to be applied. It's disabled by default
		GetLink(m, "05_castle_entrance", "05_zoom_lantern_left").Controller.AddStateRecord(new Link.StateRecord("05_mirror_complete", true));
		// Both lantern zooms get "05_mirror_complete" as true, the state that is false on both
		// castle zooms.
		GetLink(m, "05_castle_entrance", "05_zoom_lantern_right").Controller.AddStateRecord(new Link.StateRecord("05_mirror_complete", true));
		
		// 05_castle_entrance's link to 05_elements_mg
		AddLink(m, "05_castle_entrance", "05_elements_mg");
		// The elements MG link is true on the click state and false on "05mg_elements".
		GetLink(m, "05_castle_entrance", "05_elements_mg").Controller.AddStateRecord(new Link.StateRecord("05_click_mg", true));
		GetLink(m, "05_castle_entrance", "05_elements_mg").Controller.AddStateRecord(new Link.StateRecord("05mg_elements", false));
		
		// 05_elements_mg's link to 05_castle_entrance
		AddLink(m, "05_elements_mg", "05_castle_entrance");
		
		// 05_castle_entrance's link to 06_hall
		AddLink(m, "05_castle_entrance", "06_hall");
		// The gate link into 06_hall gets a single true record on "05_click_open_gate".
		GetLink(m, "05_castle_entrance", "06_hall").Controller.AddStateRecord(new Link.StateRecord("05_click_open_gate", true));
		
		// 06_hall's link to 05_castle_entrance
		AddLink(m, "06_hall", "05_castle_entrance");
		
		// 06_hall's link to 07_water_cell
		AddLink(m, "06_hall", "07_water_cell");
		
		// 06_hall's link to 08_earth_cell
		AddLink(m, "06_hall", "08_earth_cell");
		
		// 06_hall's link to 10_air_cell
		AddLink(m, "06_hall", "10_air_room");
		
		// 06_hall's link to 12_fire_cell
		AddLink(m, "06_hall", "12_fire_cell");
		
		// 06_hall's requires
		GetLink(m, "06_hall", "07_water_cell").Controller.AddStateRecord(new Link.StateRecord("06_click_water_door", true));
		// Each of the four cell links gets its own true record: the water cell uses
		// "06_click_water_door", and the others use "06_open_link_" followed by their scene
		// number. Further down, each also gets a false record for "22_first_visit".
		GetLink(m, "06_hall", "08_earth_cell").Controller.AddStateRecord(new Link.StateRecord("06_open_link_08", true));
		GetLink(m, "06_hall", "10_air_room").Controller.AddStateRecord(new Link.StateRecord("06_open_link_10", true));
		GetLink(m, "06_hall", "12_fire_cell").Controller.AddStateRecord(new Link.StateRecord("06_open_link_12", true));
		GetLink(m, "06_hall", "06_zoom_piano_mmg").Controller.AddStateRecord(new Link.StateRecord("06_click_sarcophagus", true));
		GetLink(m, "06_hall", "06_zoom_moondial").Controller.AddStateRecord(new Link.StateRecord("06_piano_mg_complete", true));
		GetLink(m, "06_hall", "06_zoom_moondial").Controller.AddStateRecord(new Link.StateRecord("06_apply_moon", false));
		// "06_apply_moon" is false on 06_zoom_moondial and true on both 06_zoom_fire_door and
		// 06_zoom_door. One state is tied with opposite values to the moondial and to the two door
		// zooms.
		GetLink(m, "06_hall", "06_zoom_fire_door").Controller.AddStateRecord(new Link.StateRecord("06_apply_moon", true));
		GetLink(m, "06_hall", "06_zoom_fire_door").Controller.AddStateRecord(new Link.StateRecord("06_zoom_fire_door_completed", false));
		GetLink(m, "06_hall", "06_zoom_air_door").Controller.AddStateRecord(new Link.StateRecord("06_open_link_zoom_air_door", true));
		GetLink(m, "06_hall", "06_zoom_air_door").Controller.AddStateRecord(new Link.StateRecord("06_apply_bird_crown", false));
		GetLink(m, "06_hall", "06_zoom_door").Controller.AddStateRecord(new Link.StateRecord("06_apply_moon", true));
		GetLink(m, "06_hall", "06_zoom_door").Controller.AddStateRecord(new Link.StateRecord("06_apply_water_key", false));
		// The Layla zoom is true on "08_first_visit" and false on "22_first_visit". Its opening
		// and closing states come from two other scenes.
		GetLink(m, "06_hall", "06_zoom_layla").Controller.AddStateRecord(new Link.StateRecord("08_first_visit", true));
		GetLink(m, "06_hall", "06_zoom_layla").Controller.AddStateRecord(new Link.StateRecord("22_first_visit", false));
		GetLink(m, "06_hall", "06_zoom_marriage_proposal").Controller.AddStateRecord(new Link.StateRecord("06_click_comics_marriage_proposal", true));
		GetLink(m, "06_hall", "06_zoom_marriage_proposal").Controller.AddStateRecord(new Link.StateRecord("06_comics_marriage_proposal", false));
		
		// 06_hall's link to 06_music_mg
		AddLink(m, "06_hall", "06_music_mg");
		
		// 06_hall's link to 06_fight_mg
		AddLink(m, "06_hall", "06_fight_mg");
		
		// 06_music_mg's link to 06_hall
		AddLink(m, "06_music_mg", "06_hall");

		// 06_fight_mg's link to 06_hall
		AddLink(m, "06_fight_mg", "06_hall");

		// 06_hall's closed state for 06_fight_mg
		GetLink(m, "06_fight_mg", "06_hall").Controller.AddStateRecord(new Link.StateRecord("06_fight_mg_complete_3", true));

		// 06_hall's 06_music_mg require state
		GetLink(m, "06_hall", "06_music_mg").Controller.AddStateRecord(new Link.StateRecord("06_open_link_music_mg", true));
		// The music and fight MG links each pair an open state, true, with a close state, false.
		// The earlier record on the fight MG differs: it sits on the link from 06_fight_mg back to
		// the hall, not the other way.
		GetLink(m, "06_hall", "06_music_mg").Controller.AddStateRecord(new Link.StateRecord("06_close_link_music_mg", false));
		
		// 06_hall's 06_fight_mg require state
		GetLink(m, "06_hall", "06_fight_mg").Controller.AddStateRecord(new Link.StateRecord("06_open_link_fight_mg", true));
		GetLink(m, "06_hall", "06_fight_mg").Controller.AddStateRecord(new Link.StateRecord("06_close_link_fight_mg", false));

		// Disable these states, when finish found
		GetLink(m, "06_hall", "05_castle_entrance").Controller.AddStateRecord(new Link.StateRecord("22_first_visit", false));
		// "22_first_visit" is recorded false on five hall exits: the castle entrance and the four
		// cells. It is also false on 06_zoom_layla above.
		GetLink(m, "06_hall", "07_water_cell").Controller.AddStateRecord(new Link.StateRecord("22_first_visit", false));
		GetLink(m, "06_hall", "08_earth_cell").Controller.AddStateRecord(new Link.StateRecord("22_first_visit", false));
		GetLink(m, "06_hall", "10_air_room").Controller.AddStateRecord(new Link.StateRecord("22_first_visit", false));
		GetLink(m, "06_hall", "12_fire_cell").Controller.AddStateRecord(new Link.StateRecord("22_first_visit", false));


		// 06_hall's link to elder
		GetLink(m, "06_hall", "06_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("06_click_comics_elder", true));
		// The hall elder zoom gets four records: two click states with true, interleaved with two
		// comics states with false.
		GetLink(m, "06_hall", "06_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("06_comics_elder_1", false));
		GetLink(m, "06_hall", "06_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("06_click_comics_edler_2", true));
		GetLink(m, "06_hall", "06_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("06_comics_elder_2", false));
		
		// 07_water_cell's link to 06_hall
		AddLink(m, "07_water_cell", "06_hall");
		// For easier access to find chest it's both availables
		GetLink(m, "07_water_cell", "07_zoom_chest").Controller.AddStateRecord(new Link.StateRecord("07_mirror_complete", true));
		// The Leyla zoom gets a single true record on the click state. The chest zoom above gets
		// one on "07_mirror_complete".
		GetLink(m, "07_water_cell", "07_zoom_leyla").Controller.AddStateRecord(new Link.StateRecord("07c_active_object_click_leyla", true));

		// 08_earth_cell's link to 06_hall
		AddLink(m, "08_earth_cell", "06_hall");

		// 08_earth_cell's link to 09_earth_roof
		AddLink(m, "08_earth_cell", "09_earth_roof");

		// 08_earth_cell's 06_hall require state
		GetLink(m, "08_earth_cell", "06_hall").Controller.AddStateRecord(new Link.StateRecord("08_apply_rope_ladder", true));
		// As soon as ladder is disabled, zoma is disabled
		GetLink(m, "08_earth_cell", "08_zoom_exit").Controller.AddStateRecord(new Link.StateRecord("08_earth_door_mmg", true));
		// The exit zoom is true on "08_earth_door_mmg" and false on "08_apply_rope_ladder". That
		// ladder state is recorded true on the link from 08_earth_cell back to 06_hall.
		GetLink(m, "08_earth_cell", "08_zoom_exit").Controller.AddStateRecord(new Link.StateRecord("08_apply_rope_ladder", false));

		// Suggested zooms always reachable
		GetLink(m, "08_earth_cell", "08_zoom_hatch").Controller.AddStateRecord(new Link.StateRecord("08_hatch_available", true));
		// Three availability states are used here. The hatch and the sofa each have their own,
		// while roots, wardrobe and the portrait zoom share "08_zooms_available".
		GetLink(m, "08_earth_cell", "08_zoom_sofa").Controller.AddStateRecord(new Link.StateRecord("08_far_zooms_available", true));
		GetLink(m, "08_earth_cell", "08_zoom_roots").Controller.AddStateRecord(new Link.StateRecord("08_zooms_available", true));
		GetLink(m, "08_earth_cell", "08_zoom_wardrobe").Controller.AddStateRecord(new Link.StateRecord("08_zooms_available", true));
		GetLink(m, "08_earth_cell", "08_zoom_find_collection_portrait_04").Controller.AddStateRecord(new Link.StateRecord("08_zooms_available", true));

		// After event shell we can't reach symbol (already used)
		GetLink(m, "08_earth_cell", "08_zoom_wardrobe").Controller.AddStateRecord(new Link.StateRecord("08_apply_tree_symbol", false));

		// 08_earth_cell's earth door require state
		GetLink(m, "08_earth_cell", "08_zoom_earth_door").Controller.AddStateRecord(new Link.StateRecord("08_earth_door_available", true));
		// The earth door zoom is true on "08_earth_door_available" and false on
		// "08_earth_door_mmg", the same state that is true on 08_zoom_exit.
		GetLink(m, "08_earth_cell", "08_zoom_earth_door").Controller.AddStateRecord(new Link.StateRecord("08_earth_door_mmg", false));

		// 08_earth_cell's roof require state
		GetLink(m, "08_earth_cell", "09_earth_roof").Controller.AddStateRecord(new Link.StateRecord("08_apply_handle", true));

		// 08_earth_cell's HOs
		AddLink(m, "08_earth_cell", "08_wardrobe_ho_1");
		// Each wardrobe HO link pairs an opening state, true, with a find state, false.
		GetLink(m, "08_earth_cell", "08_wardrobe_ho_1").Controller.AddStateRecord(new Link.StateRecord("08_open_link_08ho_1", true));
		GetLink(m, "08_earth_cell", "08_wardrobe_ho_1").Controller.AddStateRecord(new Link.StateRecord("08w_tool_find_08_squirrel_zt", false));

		// Like the first wardrobe HO, this one needs the forward AddLink before its two GetLink
		// records. The return link is added separately below.
		AddLink(m, "08_earth_cell", "08_wardrobe_ho_2");
		GetLink(m, "08_earth_cell", "08_wardrobe_ho_2").Controller.AddStateRecord(new Link.StateRecord("09_found_mg_parts", true));
		GetLink(m, "08_earth_cell", "08_wardrobe_ho_2").Controller.AddStateRecord(new Link.StateRecord("08w_tool_find_08_bird_crown", false));

		// 08_earth_cell's comics isa
		GetLink(m, "08_earth_cell", "08_zoom_comics_isa").Controller.AddStateRecord(new Link.StateRecord("08c_active_object_click_isa_1", true));
		// This comics zoom pairs the click on the character, true, with the comics state, false.
		GetLink(m, "08_earth_cell", "08_zoom_comics_isa").Controller.AddStateRecord(new Link.StateRecord("08c_comics_isa_1", false));

		// 08_wardrobe_ho_1's link to 08_earth_cell
		AddLink(m, "08_wardrobe_ho_1", "08_earth_cell");
		
		// 08_wardrobe_ho_2's link to 08_earth_cell
		AddLink(m, "08_wardrobe_ho_2", "08_earth_cell");
		
		// 09_earth_roof's link to 08_earth_cell
		AddLink(m, "09_earth_roof", "08_earth_cell");

		// MMG available after interactive cup completed
		GetLink(m, "09_earth_roof", "09_zoom_table").Controller.AddStateRecord(new Link.StateRecord("09_cup_interactive_complete", true));

		// Initial state for event_found_mg_parts
		GetLink(m, "09_earth_roof", "09_zoom_table").Controller.AddStateRecord(new Link.StateRecord("09_find_mg_part", false));

		// 10_air_room's link to 06_hall
		AddLink(m, "10_air_room", "06_hall");
		
		// 10_air_room's link to 11_balcony
		AddLink(m, "10_air_room", "11_balcony");
		// "10_finish_mg" is true on the balcony link and false on the air room MG link, so the two
		// links are keyed to it with opposite values.
		GetLink(m, "10_air_room", "11_balcony").Controller.AddStateRecord(new Link.StateRecord("10_finish_mg", true));
		
		// 10_air_room's link to 10_air_room_mg
		AddLink(m, "10_air_room", "10_air_room_mg");
		// The MG link is true on "10_open_link_10mg" and false on "10_finish_mg".
		GetLink(m, "10_air_room", "10_air_room_mg").Controller.AddStateRecord(new Link.StateRecord("10_open_link_10mg", true));
		GetLink(m, "10_air_room", "10_air_room_mg").Controller.AddStateRecord(new Link.StateRecord("10_finish_mg", false));
		
		// 10_air_room_mg's link to 10_air_room
		AddLink(m, "10_air_room_mg", "10_air_room");
		
		// MMG cells require state
		GetLink(m, "10_air_room", "10_zoom_air_prince").Controller.AddStateRecord(new Link.StateRecord("10_zoom_air_prince_available", true));
		
		// 10_air_room's link to 10_air_room_ho_1
		AddLink(m, "10_air_room", "10_air_room_ho_1");

		// 10_air_room_ho_1's link to 10_air_room
		AddLink(m, "10_air_room_ho_1", "10_air_room");
		// These records are added after the HO's return link. GetLink names 10_air_room as the
		// source, so it targets the forward link added two calls earlier, not the return link.
		GetLink(m, "10_air_room", "10_air_room_ho_1").Controller.AddStateRecord(new Link.StateRecord("10_apply_crystall", true));
		GetLink(m, "10_air_room", "10_air_room_ho_1").Controller.AddStateRecord(new Link.StateRecord("10_find_bird_solution", false));

		// 10_air_room's link to 10_air_room_ho_2
		AddLink(m, "10_air_room", "10_air_room_ho_2");
		// The second HO opens on "11_find_firefly" and is false on "10_find_chess_solution".
		GetLink(m, "10_air_room", "10_air_room_ho_2").Controller.AddStateRecord(new Link.StateRecord("11_find_firefly", true));
		GetLink(m, "10_air_room", "10_air_room_ho_2").Controller.AddStateRecord(new Link.StateRecord("10_find_chess_solution", false));

		// 10_air_room_ho_2's link to 10_air_room
		AddLink(m, "10_air_room_ho_2", "10_air_room");
		
		// 11_balcony's link to 10_air_room
		AddLink(m, "11_balcony", "10_air_room");
		
		// 12_fire_cell's link to 06_hall
		AddLink(m, "12_fire_cell", "06_hall");
		
		// 12_fire_cell's link to 13_lab
		AddLink(m, "12_fire_cell", "13_lab");

		// 12_fire_cell's link to 14_prison_cell
		AddLink(m, "12_fire_cell", "14_prison_cell");
		// The lab link pairs "12_open_link_13", true, with "12_close_link_13", false.
		GetLink(m, "12_fire_cell", "13_lab").Controller.AddStateRecord(new Link.StateRecord("12_open_link_13", true));
		GetLink(m, "12_fire_cell", "13_lab").Controller.AddStateRecord(new Link.StateRecord("12_close_link_13", false));
		// The circle door zoom gets a single true record on "12_click_carpet".
		GetLink(m, "12_fire_cell", "12_zoom_circledoor").Controller.AddStateRecord(new Link.StateRecord("12_click_carpet", true));
		
		// 12_fire_cell's link to 12_picture_ho_1
		AddLink(m, "12_fire_cell", "12_picture_ho_1");
		
		// 12_picture_ho_1's link to 12_fire_cell
		AddLink(m, "12_picture_ho_1", "12_fire_cell");
		// The first picture HO link gets only a false record, on the gear find state.
		GetLink(m, "12_fire_cell", "12_picture_ho_1").Controller.AddStateRecord(new Link.StateRecord("12p_tool_find_12_gear", false));
		
		// 12_fire_cell's link to 06_hall (direct link)
		GetLink(m, "12_fire_cell", "06_hall").Controller.AddStateRecord(new Link.StateRecord("12_close_link_06", false));
		// The direct hall link is false on "12_close_link_06" and true on "14_first_visit". Here
		// the false record is added before the true one.
		GetLink(m, "12_fire_cell", "06_hall").Controller.AddStateRecord(new Link.StateRecord("14_first_visit", true));
		
		// 12_fire_cell's link to 12_picture_ho_2
		AddLink(m, "12_fire_cell", "12_picture_ho_2");
		
		// 12_picture_ho_2's link to 12_fire_cell
		AddLink(m, "12_picture_ho_2", "12_fire_cell");
		GetLink(m, "12_fire_cell", "12_picture_ho_2").Controller.AddStateRecord(new Link.StateRecord("13_find_fire_key", true));
		GetLink(m, "12_fire_cell", "12_picture_ho_2").Controller.AddStateRecord(new Link.StateRecord("12p_tool_find_fire", false));
		GetLink(m, "12_fire_cell", "12_zoom_fire_prince").Controller.AddStateRecord(new Link.StateRecord("12c_comics_fire_prince_1", true));
		// The link to 14_prison_cell gets its true record here and its false record,
		// "12_close_link_14", a few lines below. Records for one link need not be added together.
		GetLink(m, "12_fire_cell", "14_prison_cell").Controller.AddStateRecord(new Link.StateRecord("12c_comics_fire_prince_2", true));
		
		// 12_fire_cell's link to 14_prison_cell
		GetLink(m, "12_fire_cell", "14_prison_cell").Controller.AddStateRecord(new Link.StateRecord("12_close_link_14", false));
		GetLink(m, "12_fire_cell", "12_zoom_comics_isa").Controller.AddStateRecord(new Link.StateRecord("12_click_isa_air_prince_comics", true));
		// This comics zoom is true on the click state and false on "12c_comics_fire_prince_3".
		GetLink(m, "12_fire_cell", "12_zoom_comics_isa").Controller.AddStateRecord(new Link.StateRecord("12c_comics_fire_prince_3", false));
		
		// 13_lab's link to 12_fire_cell
		AddLink(m, "13_lab", "12_fire_cell");
		
		// 13_lab's link to 13_lab_mg
		AddLink(m, "13_lab", "13_lab_mg");
		
		// 13_lab_mg's link to 13_lab
		AddLink(m, "13_lab_mg", "13_lab");
		// The lab MG link gets only a false record, on "13_find_fire_mg".
		GetLink(m, "13_lab", "13_lab_mg").Controller.AddStateRecord(new Link.StateRecord("13_find_fire_mg", false));
		
		// 14_prison_cell's link to 15_bridge_otherside
		AddLink(m, "14_prison_cell", "15_bridge_otherside");
		// "14_all_stones_removed" is true on the link to 15_bridge_otherside and false on
		// 14_zoom_exit, which is also true on "14_mirror_complete".
		GetLink(m, "14_prison_cell", "15_bridge_otherside").Controller.AddStateRecord(new Link.StateRecord("14_all_stones_removed", true));
		GetLink(m, "14_prison_cell", "14_zoom_exit").Controller.AddStateRecord(new Link.StateRecord("14_mirror_complete", true));
		GetLink(m, "14_prison_cell", "14_zoom_exit").Controller.AddStateRecord(new Link.StateRecord("14_all_stones_removed", false));
		// "14_mg_completed" is true on the table zoom and false on the lock MG link.
		GetLink(m, "14_prison_cell", "14_zoom_table").Controller.AddStateRecord(new Link.StateRecord("14_mg_completed", true));
		
		// 14_prison_cell's link to 14_cell_ho_1
		AddLink(m, "14_prison_cell", "14_cell_ho_1");
		
		// 14_cell_ho_1's link to 14_prison_cell
		AddLink(m, "14_cell_ho_1", "14_prison_cell");
		// Each cell HO link pairs an opening state, true, with a find state, false. The second HO
		// opens on "15_find_crystal", a state with the next scene's prefix.
		GetLink(m, "14_prison_cell", "14_cell_ho_1").Controller.AddStateRecord(new Link.StateRecord("14_apply_torch", true));
		GetLink(m, "14_prison_cell", "14_cell_ho_1").Controller.AddStateRecord(new Link.StateRecord("14_find_pickaxe", false));
		
		// 14_prison_cell's link to 14_cell_ho_2
		AddLink(m, "14_prison_cell", "14_cell_ho_2");
		
		// 14_cell_ho_2's link to 14_prison_cell
		AddLink(m, "14_cell_ho_2", "14_prison_cell");
		GetLink(m, "14_prison_cell", "14_cell_ho_2").Controller.AddStateRecord(new Link.StateRecord("15_find_crystal", true));
		GetLink(m, "14_prison_cell", "14_cell_ho_2").Controller.AddStateRecord(new Link.StateRecord("14_find_vial", false));

		// 14_prison_cell's link to 14_lock_mg
		AddLink(m, "14_prison_cell", "14_lock_mg");
		
		// 14_lock_mg's link to 14_prison_cell
		AddLink(m, "14_lock_mg", "14_prison_cell");
		// The lock MG link is true on "14_apply_pin" and false on "14_mg_completed".
		GetLink(m, "14_prison_cell", "14_lock_mg").Controller.AddStateRecord(new Link.StateRecord("14_apply_pin", true));
		GetLink(m, "14_prison_cell", "14_lock_mg").Controller.AddStateRecord(new Link.StateRecord("14_mg_completed", false));
		
		// 15_bridge_otherside's link to 14_prison_cell
		AddLink(m, "15_bridge_otherside", "14_prison_cell");
		
		// 15_bridge_otherside's link to 16_castle_backyard
		AddLink(m, "15_bridge_otherside", "16_castle_backyard");
		// The backyard link gets a single true record on "15_click_pegas".
		GetLink(m, "15_bridge_otherside", "16_castle_backyard").Controller.AddStateRecord(new Link.StateRecord("15_click_pegas", true));
		
		// 15_bridge_otherside's link to 15_mirror_mg
		AddLink(m, "15_bridge_otherside", "15_mirror_mg");
		
		// 15_mirror_mg's link to 15_bridge_otherside
		AddLink(m, "15_mirror_mg", "15_bridge_otherside");
		// The mirror MG link gets only a false record, on "15mg_find_recipe".
		GetLink(m, "15_bridge_otherside", "15_mirror_mg").Controller.AddStateRecord(new Link.StateRecord("15mg_find_recipe", false));
		GetLink(m, "15_mirror_mg", "15mg_zoom_scroll").Controller.AddStateRecord(new Link.StateRecord("15mg_zoom_scroll_available", true)); // Hard-fix for bad designed zoom: it's also slide (move / scroll) and zoom
		
		// 16_castle_backyard's link to 15_bridge_otherside
		AddLink(m, "16_castle_backyard", "15_bridge_otherside");
		
		// 16_castle_backyard's link to 17_garden_fountain
		AddLink(m, "16_castle_backyard", "17_garden_fountain");
		// "16_apply_shield" is true on the garden fountain link and false on 16_zoom_garden.
		GetLink(m, "16_castle_backyard", "17_garden_fountain").Controller.AddStateRecord(new Link.StateRecord("16_apply_shield", true));
		GetLink(m, "16_castle_backyard", "16_zoom_garden").Controller.AddStateRecord(new Link.StateRecord("16_apply_shield", false));
		
		// 16_castle_backyard's link to 19_library
		AddLink(m, "16_castle_backyard", "19_library");
		// "16_mmg_library_entrance" is true on the library link and false on
		// 16_zoom_library_entrance. That zoom is itself true on "16_apply_owl_eye".
		GetLink(m, "16_castle_backyard", "19_library").Controller.AddStateRecord(new Link.StateRecord("16_mmg_library_entrance", true));
		GetLink(m, "16_castle_backyard", "16_zoom_owl").Controller.AddStateRecord(new Link.StateRecord("16_apply_stepladder", true));
		GetLink(m, "16_castle_backyard", "16_zoom_entrance").Controller.AddStateRecord(new Link.StateRecord("16_find_lense", true));
		GetLink(m, "16_castle_backyard", "16_zoom_library_entrance").Controller.AddStateRecord(new Link.StateRecord("16_apply_owl_eye", true));
		GetLink(m, "16_castle_backyard", "16_zoom_library_entrance").Controller.AddStateRecord(new Link.StateRecord("16_mmg_library_entrance", false));
		
		// 16_castle_backyard's link to 16_phoenix_ho_1
		AddLink(m, "16_castle_backyard", "16_phoenix_ho_1");
		
		// 16_phoenix_ho_1's link to 16_castle_backyard
		AddLink(m, "16_phoenix_ho_1", "16_castle_backyard");
		// Each phoenix HO link pairs an opening state, true, with a find state, false. The second
		// HO opens on "19_find_shield", a state with the library's prefix.
		GetLink(m, "16_castle_backyard", "16_phoenix_ho_1").Controller.AddStateRecord(new Link.StateRecord("16_apply_pickaxe_on_loc", true));
		GetLink(m, "16_castle_backyard", "16_phoenix_ho_1").Controller.AddStateRecord(new Link.StateRecord("16_ho_find_owl_eye", false));
		
		// 16_castle_backyard's link to 16_phoenix_ho_2
		AddLink(m, "16_castle_backyard", "16_phoenix_ho_2");
		
		// 16_phoenix_ho_2's link to 16_castle_backyard
		AddLink(m, "16_phoenix_ho_2", "16_castle_backyard");
		GetLink(m, "16_castle_backyard", "16_phoenix_ho_2").Controller.AddStateRecord(new Link.StateRecord("19_find_shield", true));
		GetLink(m, "16_castle_backyard", "16_phoenix_ho_2").Controller.AddStateRecord(new Link.StateRecord("16_ho_find_star_lantern", false));

		// 16_castle_backyard's link to elder
		GetLink(m, "16_castle_backyard", "16_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("16_click_comics_elder_1", true));
		// The backyard elder zoom gets four records: click-comics true, "16_find_lense" false,
		// "16_apply_medicine" true and the shields part find false. "16_find_lense" is also true
		// on 16_zoom_entrance.
		GetLink(m, "16_castle_backyard", "16_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("16_find_lense", false));
		GetLink(m, "16_castle_backyard", "16_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("16_apply_medicine", true));
		GetLink(m, "16_castle_backyard", "16_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("16_find_shields_mmg_part", false));

		// 17_garden_fountain links to 16_castle_backyard
		AddLink(m, "17_garden_fountain", "16_castle_backyard");
		
		// 17_garden_fountain's link to 18_garden_core
		AddLink(m, "17_garden_fountain", "18_garden_core");
		// The link to 18_garden_core gets a single true record on "17_open_link_18".
		GetLink(m, "17_garden_fountain", "18_garden_core").Controller.AddStateRecord(new Link.StateRecord("17_open_link_18", true));
		
		// 17_garden_fountain's link to 17_moonface_mg
		AddLink(m, "17_garden_fountain", "17_moonface_mg");
		
		// 17_moonface_mg's link to 17_garden_fountain
		AddLink(m, "17_moonface_mg", "17_garden_fountain");
		// "17_find_moon_puzzle_part_3" is true on the moonface MG link and false on 17_zoom_elder.
		GetLink(m, "17_garden_fountain", "17_moonface_mg").Controller.AddStateRecord(new Link.StateRecord("17_find_moon_puzzle_part_3", true));
		GetLink(m, "17_garden_fountain", "17_moonface_mg").Controller.AddStateRecord(new Link.StateRecord("17_find_moon_light", false));
		GetLink(m, "17_garden_fountain", "17_zoom_batterflies").Controller.AddStateRecord(new Link.StateRecord("17_zoom_batterflies_available", true));

		// 17_garden_fountain's link to 04_fountain_ho_2
		AddLink(m, "17_garden_fountain", "04_fountain_ho_2");
		
		// 04_fountain_ho_2's link to 17_garden_fountain
		AddLink(m, "04_fountain_ho_2", "17_garden_fountain");
		// 04_fountain_ho_2 is reached from 17_garden_fountain, not 04_fountain. Its link is true
		// on "17_apply_rag" and false on "17_find_lantern_zt".
		GetLink(m, "17_garden_fountain", "04_fountain_ho_2").Controller.AddStateRecord(new Link.StateRecord("17_apply_rag", true));
		GetLink(m, "17_garden_fountain", "04_fountain_ho_2").Controller.AddStateRecord(new Link.StateRecord("17_find_lantern_zt", false));

		// 17_garden_fountain's link to elder
		GetLink(m, "17_garden_fountain", "17_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("17_click_comics_elder_1", true));
		// The fountain elder zoom gets four records, alternating click-comics states (true) with
		// find states (false).
		GetLink(m, "17_garden_fountain", "17_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("17_find_moon_puzzle_part_3", false));
		GetLink(m, "17_garden_fountain", "17_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("17_click_comics_elder_2", true));
		GetLink(m, "17_garden_fountain", "17_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("17_find_book_keys", false));
		
		// 18_garden_core's links
		AddLink(m, "18_garden_core", "17_garden_fountain");
		// The second outgoing link, to 20_underground, is gated true on "18_tree_walk_away". The
		// lamps, goblet and bench zooms share "18_zooms_available".
		AddLink(m, "18_garden_core", "20_underground");
		GetLink(m, "18_garden_core", "18_zoom_lamps").Controller.AddStateRecord(new Link.StateRecord("18_zooms_available", true));
		GetLink(m, "18_garden_core", "18_zoom_goblet").Controller.AddStateRecord(new Link.StateRecord("18_zooms_available", true));
		GetLink(m, "18_garden_core", "18_zoom_bench").Controller.AddStateRecord(new Link.StateRecord("18_zooms_available", true));
		GetLink(m, "18_garden_core", "20_underground").Controller.AddStateRecord(new Link.StateRecord("18_tree_walk_away", true));
		
		// 19_library's links
		AddLink(m, "19_library", "16_castle_backyard");
		
		// 20_underground
		AddLink(m, "20_underground", "21_treasury");
		// "20_open_link_21" is true on the treasury link and false on the door MG link, so the two
		// links are keyed to one state with opposite values.
		GetLink(m, "20_underground", "21_treasury").Controller.AddStateRecord(new Link.StateRecord("20_open_link_21", true));

		AddLink(m, "20_underground", "20_underground_door_mg");
		// The door MG gets links in both directions. The record on the line below sits on the
		// forward link from 20_underground.
		AddLink(m, "20_underground_door_mg", "20_underground");
		GetLink(m, "20_underground", "20_underground_door_mg").Controller.AddStateRecord(new Link.StateRecord("20_open_link_21", false));
		
		// 21_treasury's links
		AddLink(m, "21_treasury", "20_underground");

		// Link to 22_metal_room
		AddLink(m, "21_treasury", "22_metal_room");
		// "21_mg_treasury" is true on the link to 22_metal_room and false on the treasury MG link.
		GetLink(m, "21_treasury", "22_metal_room").Controller.AddStateRecord(new Link.StateRecord("21_mg_treasury", true));

		GetLink(m, "21_treasury", "21_zoom_symbols").Controller.AddStateRecord(new Link.StateRecord("21_apply_light", true));
		// Three zooms share "21_all_pairs_of_symbols_find" as true, and so does the crown 20
		// pickup zoom further down. The symbols zoom before them is gated on "21_apply_light".
		GetLink(m, "21_treasury", "21_zoom_blue_statue").Controller.AddStateRecord(new Link.StateRecord("21_all_pairs_of_symbols_find", true));
		GetLink(m, "21_treasury", "21_zoom_red_statue").Controller.AddStateRecord(new Link.StateRecord("21_all_pairs_of_symbols_find", true));
		GetLink(m, "21_treasury", "21_zoom_artifact").Controller.AddStateRecord(new Link.StateRecord("21_all_pairs_of_symbols_find", true));

		AddLink(m, "21_treasury", "21_treasures_ho_1");
		AddLink(m, "21_treasures_ho_1", "21_treasury");
		// Each treasury HO is linked both ways first, then its forward link gets an opening state,
		// true, and a find state, false.
		GetLink(m, "21_treasury", "21_treasures_ho_1").Controller.AddStateRecord(new Link.StateRecord("21_symbols_interactive_complete", true));
		GetLink(m, "21_treasury", "21_treasures_ho_1").Controller.AddStateRecord(new Link.StateRecord("21_find_coins", false));
		
		AddLink(m, "21_treasury", "21_treasures_ho_2");
		AddLink(m, "21_treasures_ho_2", "21_treasury");
		GetLink(m, "21_treasury", "21_treasures_ho_2").Controller.AddStateRecord(new Link.StateRecord("21_open_link_ho_2", true));
		GetLink(m, "21_treasury", "21_treasures_ho_2").Controller.AddStateRecord(new Link.StateRecord("21_find_crowns", false));

		// The treasury MG follows the same shape: two links, then "21_mg_enable" true and
		// "21_mg_treasury" false on the forward link.
		AddLink(m, "21_treasury", "21_treasury_mg");
		AddLink(m, "21_treasury_mg", "21_treasury");
		GetLink(m, "21_treasury", "21_treasury_mg").Controller.AddStateRecord(new Link.StateRecord("21_mg_enable", true));
		GetLink(m, "21_treasury", "21_treasury_mg").Controller.AddStateRecord(new Link.StateRecord("21_mg_treasury", false));

		GetLink(m, "21_treasury", "21_zoom_find_collection_crown_20").Controller.AddStateRecord(new Link.StateRecord("21_all_pairs_of_symbols_find", true));
		
		// 22_metal_room links
		AddLink(m, "22_metal_room", "06_hall");
		AddLink(m, "22_metal_room", "21_treasury");
		// The link back to 06_hall is gated true on "22_open_link_06". The link back to
		// 21_treasury added above gets no records.
		GetLink(m, "22_metal_room", "06_hall").Controller.AddStateRecord(new Link.StateRecord("22_open_link_06", true));
		// "22c_comics_owl_1" is true on the throne and door zooms and false on the owl zoom.
		GetLink(m, "22_metal_room", "22_zoom_throne").Controller.AddStateRecord(new Link.StateRecord("22c_comics_owl_1", true));
		GetLink(m, "22_metal_room", "22_zoom_door").Controller.AddStateRecord(new Link.StateRecord("22c_comics_owl_1", true));
		GetLink(m, "22_metal_room", "22_zoom_statue").Controller.AddStateRecord(new Link.StateRecord("22_apply_mercury", true));

		// The exit zoom is true on "22_zoom_exit_available" and false on
		// "22_zoom_exit_unavailable".
		GetLink(m, "22_metal_room", "22_zoom_exit").Controller.AddStateRecord(new Link.StateRecord("22_zoom_exit_available", true));

		// Stop exit zoom to be displayed after owl dialog
		GetLink(m, "22_metal_room", "22_zoom_exit").Controller.AddStateRecord(new Link.StateRecord("22_zoom_exit_unavailable", false));
		
		// Comics
		GetLink(m, "22_metal_room", "22_zoom_owl").Controller.AddStateRecord(new Link.StateRecord("22_click_comics_owl_1", true));
		GetLink(m, "22_metal_room", "22_zoom_owl").Controller.AddStateRecord(new Link.StateRecord("22c_comics_owl_1", false));
		GetLink(m, "22_metal_room", "22_zoom_guard").Controller.AddStateRecord(new Link.StateRecord("22_click_comics_guard_1", true));
		// The guard zoom is true on its click-comics state and false on "22_find_new_mirror_zt".
		GetLink(m, "22_metal_room", "22_zoom_guard").Controller.AddStateRecord(new Link.StateRecord("22_find_new_mirror_zt", false));
		
		// 00_wedding_room
		// 00_wedding_room's link to 01_jewelry_ho_2
		AddLink(m, "00_wedding_room", "01_jewelry_ho_2");
		// The teatable, candles and mirror zooms share "00_zooms_available". The door zoom has its
		// own availability state.
		GetLink(m, "00_wedding_room", "00_zoom_teatable").Controller.AddStateRecord(new Link.StateRecord("00_zooms_available", true));
		GetLink(m, "00_wedding_room", "00_zoom_door").Controller.AddStateRecord(new Link.StateRecord("00_zoom_door_available", true));
		GetLink(m, "00_wedding_room", "00_zoom_candles").Controller.AddStateRecord(new Link.StateRecord("00_zooms_available", true));
		GetLink(m, "00_wedding_room", "00_zoom_mirror").Controller.AddStateRecord(new Link.StateRecord("00_zooms_available", true));
		GetLink(m, "00_wedding_room", "00_zoom_nanny").Controller.AddStateRecord(new Link.StateRecord("00_click_comics_nanny_1", true));
		GetLink(m, "00_wedding_room", "00_zoom_nanny").Controller.AddStateRecord(new Link.StateRecord("00_find_bird", false));
		
		// "00_open_link_ho" is true on the HO link and false on 00_zoom_mirror. The HO link's own
		// false record, on "01j2_find_rings", is added after the mirror's record.
		GetLink(m, "00_wedding_room", "01_jewelry_ho_2").Controller.AddStateRecord(new Link.StateRecord("00_open_link_ho", true));
		GetLink(m, "00_wedding_room", "00_zoom_mirror").Controller.AddStateRecord(new Link.StateRecord("00_open_link_ho", false));
		GetLink(m, "00_wedding_room", "01_jewelry_ho_2").Controller.AddStateRecord(new Link.StateRecord("01j2_find_rings", false));

		// 01_jewelry_ho_2's link to 00_wedding_room
		AddLink(m, "01_jewelry_ho_2", "00_wedding_room");
		
		// ce_01_princess_room links
		AddLink(m, "ce_01_princess_room", "ce_02_corridor");
		// Five of the six princess room zooms share "ce_01_zooms_available". The mirror zoom
		// instead pairs a click state, true, with a comics state, false.
		GetLink(m, "ce_01_princess_room", "ce_01_zoom_bureau").Controller.AddStateRecord(new Link.StateRecord("ce_01_zooms_available", true));
		GetLink(m, "ce_01_princess_room", "ce_01_zoom_table").Controller.AddStateRecord(new Link.StateRecord("ce_01_zooms_available", true));
		GetLink(m, "ce_01_princess_room", "ce_01_zoom_flynote").Controller.AddStateRecord(new Link.StateRecord("ce_01_zooms_available", true));
		GetLink(m, "ce_01_princess_room", "ce_01_zoom_cage").Controller.AddStateRecord(new Link.StateRecord("ce_01_zooms_available", true));
		GetLink(m, "ce_01_princess_room", "ce_01_zoom_door").Controller.AddStateRecord(new Link.StateRecord("ce_01_zooms_available", true));
		GetLink(m, "ce_01_princess_room", "ce_02_corridor").Controller.AddStateRecord(new Link.StateRecord("ce_01_open_link_02", true));
		GetLink(m, "ce_01_princess_room", "ce_01_zoom_mirror").Controller.AddStateRecord(new Link.StateRecord("ce_01_click_mirror", true));
		GetLink(m, "ce_01_princess_room", "ce_01_zoom_mirror").Controller.AddStateRecord(new Link.StateRecord("ce_01_comics_husband_1", false));
		
		// ce_02_corridor links
		AddLink(m, "ce_02_corridor", "ce_01_princess_room");
		AddLink(m, "ce_02_corridor", "ce_03_nannys_room");
		AddLink(m, "ce_02_corridor", "ce_04_lake");
		// The dragon zoom has its own availability state. The flynote shares the table's state,
		// and the door mechanism uses the general "ce_02_zooms_available".
		GetLink(m, "ce_02_corridor", "ce_02_zoom_dragon").Controller.AddStateRecord(new Link.StateRecord("ce_02_zoom_dragon_available", true));
		GetLink(m, "ce_02_corridor", "ce_02_zoom_table").Controller.AddStateRecord(new Link.StateRecord("ce_02_zoom_table_available", true));
		GetLink(m, "ce_02_corridor", "ce_02_zoom_flynote").Controller.AddStateRecord(new Link.StateRecord("ce_02_zoom_table_available", true));
		GetLink(m, "ce_02_corridor", "ce_02_zoom_door_mechanism").Controller.AddStateRecord(new Link.StateRecord("ce_02_zooms_available", true));
		GetLink(m, "ce_02_corridor", "ce_02_zoom_nanny").Controller.AddStateRecord(new Link.StateRecord("ce_02c_comics_nanny_1", true));
		GetLink(m, "ce_02_corridor", "ce_04_lake").Controller.AddStateRecord(new Link.StateRecord("ce_02_open_link_04", true));
		// The nanny's room link opens on "ce_02_code_interactive_complete", and the lake link
		// opens on "ce_02_open_link_04".
		GetLink(m, "ce_02_corridor", "ce_03_nannys_room").Controller.AddStateRecord(new Link.StateRecord("ce_02_code_interactive_complete", true));
		GetLink(m, "ce_02_corridor", "ce_02_zoom_isa").Controller.AddStateRecord(new Link.StateRecord("ce_02_click_comics_isa", true));
		GetLink(m, "ce_02_corridor", "ce_02_zoom_isa").Controller.AddStateRecord(new Link.StateRecord("ce_02_comics_isa_1", false));
		
		// ce_03_nannys_room links
		AddLink(m, "ce_03_nannys_room", "ce_02_corridor");
		GetLink(m, "ce_03_nannys_room", "ce_03_zoom_picture").Controller.AddStateRecord(new Link.StateRecord("ce_03_mirror_complete", true));
		AddLink(m, "ce_03_nannys_room", "ce_03_cupboard_ho_1");
		AddLink(m, "ce_03_cupboard_ho_1", "ce_03_nannys_room");
		// Each cupboard HO is linked both ways, then its forward link pairs an open-link state,
		// true, with a close-link state, false.
		GetLink(m, "ce_03_nannys_room", "ce_03_cupboard_ho_1").Controller.AddStateRecord(new Link.StateRecord("ce_03_open_link_03ho1", true));
		GetLink(m, "ce_03_nannys_room", "ce_03_cupboard_ho_1").Controller.AddStateRecord(new Link.StateRecord("ce_03ho_close_link_03ho1", false));
		AddLink(m, "ce_03_nannys_room", "ce_03_cupboard_ho_2");
		AddLink(m, "ce_03_cupboard_ho_2", "ce_03_nannys_room");
		GetLink(m, "ce_03_nannys_room", "ce_03_cupboard_ho_2").Controller.AddStateRecord(new Link.StateRecord("ce_03_open_link_03ho2", true));
		GetLink(m, "ce_03_nannys_room", "ce_03_cupboard_ho_2").Controller.AddStateRecord(new Link.StateRecord("ce_03ho_close_link_03ho2", false));
		
		// ce_04_lake links
		AddLink(m, "ce_04_lake", "ce_05_forest");
		AddLink(m, "ce_04_lake", "ce_06_square");
		AddLink(m, "ce_04_lake", "ce_04_spider_mg");
		GetLink(m, "ce_04_lake", "ce_04_zoom_boat").Controller.AddStateRecord(new Link.StateRecord("ce_04_zooms_available", true));
		// "ce04mg_spider" is false on the spider MG link and true on the forest link. The MG link
		// is also true on "ce_04_apply_crossbow".
		GetLink(m, "ce_04_lake", "ce_04_spider_mg").Controller.AddStateRecord(new Link.StateRecord("ce_04_apply_crossbow", true));
		GetLink(m, "ce_04_lake", "ce_04_spider_mg").Controller.AddStateRecord(new Link.StateRecord("ce04mg_spider", false));
		GetLink(m, "ce_04_lake", "ce_05_forest").Controller.AddStateRecord(new Link.StateRecord("ce04mg_spider", true));
		GetLink(m, "ce_04_lake", "ce_06_square").Controller.AddStateRecord(new Link.StateRecord("ce_04_open_link_06", true));
		GetLink(m, "ce_04_lake", "ce_04_zoom_waterfall").Controller.AddStateRecord(new Link.StateRecord("ce_04_zoom_waterfall_available", true));
		GetLink(m, "ce_04_lake", "ce_04_zoom_waterfall").Controller.AddStateRecord(new Link.StateRecord("ce_04_bricks_interactive_complete", false));
		// The mermaid zoom gets four records: two true states (the dialog click and
		// "ce_04_boat_ready") interleaved with two false states.
		GetLink(m, "ce_04_lake", "ce_04_zoom_mermaid").Controller.AddStateRecord(new Link.StateRecord("ce_04_click_mermaid_dialog_1", true));
		GetLink(m, "ce_04_lake", "ce_04_zoom_mermaid").Controller.AddStateRecord(new Link.StateRecord("ce_04c_comics_mermaid_1", false));
		GetLink(m, "ce_04_lake", "ce_04_zoom_mermaid").Controller.AddStateRecord(new Link.StateRecord("ce_04_boat_ready", true));
		GetLink(m, "ce_04_lake", "ce_04_zoom_mermaid").Controller.AddStateRecord(new Link.StateRecord("ce_04_find_lily_zt", false));
		
		// ce_04_spider_mg links
		AddLink(m, "ce_04_spider_mg", "ce_04_lake");

		// ce_05_forest links
		AddLink(m, "ce_05_forest", "ce_04_lake");
		AddLink(m, "ce_05_forest", "ce_05_owl_mg");
		AddLink(m, "ce_05_owl_mg", "ce_05_forest");
		// The owl MG link is true on "ce_05_apply_worm" and false on "ce_05_find_chest_key".
		GetLink(m, "ce_05_forest", "ce_05_owl_mg").Controller.AddStateRecord(new Link.StateRecord("ce_05_apply_worm", true));
		GetLink(m, "ce_05_forest", "ce_05_owl_mg").Controller.AddStateRecord(new Link.StateRecord("ce_05_find_chest_key", false));
		
		// ce_06_square links
		AddLink(m, "ce_06_square", "ce_04_lake");
		AddLink(m, "ce_06_square", "ce_07_hall");
		AddLink(m, "ce_06_square", "ce_06_animals_mg");
		// The hall link is true on "ce_06_open_link_07". The animals MG link pairs
		// "ce_06_open_link_06mg", true, with "ce_06_find_solution", false.
		GetLink(m, "ce_06_square", "ce_07_hall").Controller.AddStateRecord(new Link.StateRecord("ce_06_open_link_07", true));
		GetLink(m, "ce_06_square", "ce_06_animals_mg").Controller.AddStateRecord(new Link.StateRecord("ce_06_open_link_06mg", true));
		GetLink(m, "ce_06_square", "ce_06_animals_mg").Controller.AddStateRecord(new Link.StateRecord("ce_06_find_solution", false));

		// ce_06_animals_mg links
		AddLink(m, "ce_06_animals_mg", "ce_06_square");
		
		// ce_07_hall links
		AddLink(m, "ce_07_hall", "ce_06_square");
		AddLink(m, "ce_07_hall", "ce_09_secret_room");
		AddLink(m, "ce_07_hall", "ce_08_room_with_souls");
		AddLink(m, "ce_07_hall", "ce_07_portrait_mg");
		GetLink(m, "ce_07_hall", "ce_08_room_with_souls").Controller.AddStateRecord(new Link.StateRecord("ce_07_open_link_08", true));
		GetLink(m, "ce_07_hall", "ce_09_secret_room").Controller.AddStateRecord(new Link.StateRecord("ce_07_open_link_09", true));
		// "ce_07_find_door_key_2" is true on six zoom links and on the portrait MG link, and false
		// on the wood goblin zoom, which is instead true on "ce_07_apply_magic_ward".
		GetLink(m, "ce_07_hall", "ce_07_zoom_table").Controller.AddStateRecord(new Link.StateRecord("ce_07_find_door_key_2", true));
		GetLink(m, "ce_07_hall", "ce_07_zoom_door").Controller.AddStateRecord(new Link.StateRecord("ce_07_find_door_key_2", true));
		GetLink(m, "ce_07_hall", "ce_07_zoom_gargoyle").Controller.AddStateRecord(new Link.StateRecord("ce_07_find_door_key_2", true));
		GetLink(m, "ce_07_hall", "ce_07_zoom_flynote").Controller.AddStateRecord(new Link.StateRecord("ce_07_find_door_key_2", true));
		GetLink(m, "ce_07_hall", "ce_07_zoom_cabinet").Controller.AddStateRecord(new Link.StateRecord("ce_07_find_door_key_2", true));
		GetLink(m, "ce_07_hall", "ce_07_basement_door").Controller.AddStateRecord(new Link.StateRecord("ce_07_find_door_key_2", true));
		GetLink(m, "ce_07_hall", "ce_07_portrait_mg").Controller.AddStateRecord(new Link.StateRecord("ce_07_find_door_key_2", true));
		GetLink(m, "ce_07_hall", "ce_07_portrait_mg").Controller.AddStateRecord(new Link.StateRecord("ce_07_find_mirror_solution", false));
		GetLink(m, "ce_07_hall", "ce_07_zoom_wood_goblin").Controller.AddStateRecord(new Link.StateRecord("ce_07_apply_magic_ward", true));
		GetLink(m, "ce_07_hall", "ce_07_zoom_wood_goblin").Controller.AddStateRecord(new Link.StateRecord("ce_07_find_door_key_2", false));
		
		// ce_07_portrait_mg links
		AddLink(m, "ce_07_portrait_mg", "ce_07_hall");
		
		// ce_08_room_with_souls links
		AddLink(m, "ce_08_room_with_souls", "ce_07_hall");
		AddLink(m, "ce_08_room_with_souls", "ce_10_haunted_castle");
		// The haunted castle link is true on "ce_08_open_link_10". The stand and portal zooms each
		// have their own availability state.
		GetLink(m, "ce_08_room_with_souls", "ce_10_haunted_castle").Controller.AddStateRecord(new Link.StateRecord("ce_08_open_link_10", true));
		GetLink(m, "ce_08_room_with_souls", "ce_08_zoom_stand").Controller.AddStateRecord(new Link.StateRecord("ce_08_zooms_available", true));
		GetLink(m, "ce_08_room_with_souls", "ce_08_zoom_portal").Controller.AddStateRecord(new Link.StateRecord("ce_08_zoom_portal_available", true));
		GetLink(m, "ce_08_room_with_souls", "ce_08_zoom_statue").Controller.AddStateRecord(new Link.StateRecord("ce_08_apply_mirror_powder", true));
		// The wood goblin zoom gets four records, alternating click-comics states (true) with find
		// states (false).
		GetLink(m, "ce_08_room_with_souls", "ce_08_zoom_wood_goblin").Controller.AddStateRecord(new Link.StateRecord("ce_08_click_comics_wood_goblin_1", true));
		GetLink(m, "ce_08_room_with_souls", "ce_08_zoom_wood_goblin").Controller.AddStateRecord(new Link.StateRecord("ce_08_find_shell", false));
		GetLink(m, "ce_08_room_with_souls", "ce_08_zoom_wood_goblin").Controller.AddStateRecord(new Link.StateRecord("ce_08_click_comics_wood_goblin_2", true));
		GetLink(m, "ce_08_room_with_souls", "ce_08_zoom_wood_goblin").Controller.AddStateRecord(new Link.StateRecord("ce_08_goblin_find_stand_symbol", false));
		
		// ce_09_secret_room links
		AddLink(m, "ce_09_secret_room", "ce_07_hall");
		AddLink(m, "ce_09_secret_room", "ce_09_gates_ho_1");
		AddLink(m, "ce_09_secret_room", "ce_09_gates_ho_2");
		// Each gates HO link pairs an open-link state, true, with a find state, false. The two
		// open-link state names are formed differently.
		GetLink(m, "ce_09_secret_room", "ce_09_gates_ho_1").Controller.AddStateRecord(new Link.StateRecord("ce_09_open_link_09ho_1", true));
		GetLink(m, "ce_09_secret_room", "ce_09_gates_ho_1").Controller.AddStateRecord(new Link.StateRecord("ce_09ho_find_soul_amulet", false));
		GetLink(m, "ce_09_secret_room", "ce_09_gates_ho_2").Controller.AddStateRecord(new Link.StateRecord("ce_09_open_link_ho2", true));
		GetLink(m, "ce_09_secret_room", "ce_09_gates_ho_2").Controller.AddStateRecord(new Link.StateRecord("ce_09ho_find_star_5", false));
		
		// ce_09_gates_ho_1 links
		AddLink(m, "ce_09_gates_ho_1", "ce_09_secret_room");
		
		// ce_09_gates_h0_2 links
		AddLink(m, "ce_09_gates_ho_2", "ce_09_secret_room");
		
		// ce_10_haunted_castle links
		AddLink(m, "ce_10_haunted_castle", "ce_08_room_with_souls");
		AddLink(m, "ce_10_haunted_castle", "ce_11_doors");
		// The link to ce_11_doors gets a single true record on "ce_10_open_link_11".
		GetLink(m, "ce_10_haunted_castle", "ce_11_doors").Controller.AddStateRecord(new Link.StateRecord("ce_10_open_link_11", true));
		
		// ce_11_doors links
		AddLink(m, "ce_11_doors", "ce_10_haunted_castle");
		AddLink(m, "ce_11_doors", "ce_11_key_mg");
		AddLink(m, "ce_11_doors", "ce_12_castle_hall");
		AddLink(m, "ce_11_doors", "ce_13_basement");
		// The castle hall and basement links each get a true open-link record. The key MG link
		// gets only a false record, on "ce_11_find_key".
		GetLink(m, "ce_11_doors", "ce_12_castle_hall").Controller.AddStateRecord(new Link.StateRecord("ce_11_open_link_12", true));
		GetLink(m, "ce_11_doors", "ce_13_basement").Controller.AddStateRecord(new Link.StateRecord("ce_11_open_link_13", true));
		GetLink(m, "ce_11_doors", "ce_11_key_mg").Controller.AddStateRecord(new Link.StateRecord("ce_11_find_key", false));
		GetLink(m, "ce_11_doors", "ce_11_zoom_castle_door").Controller.AddStateRecord(new Link.StateRecord("ce_11_zoom_castle_door_available", true));
		
		// ce_11_doors comics state records
		GetLink(m, "ce_11_doors", "ce_11_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("ce_11_click_comics_elder_1", true));
		// The elder zoom is true on its click-comics state and false on "ce_11_find_arrow_2".
		GetLink(m, "ce_11_doors", "ce_11_zoom_elder").Controller.AddStateRecord(new Link.StateRecord("ce_11_find_arrow_2", false));
		
		// ce_11_key_mg links
		AddLink(m, "ce_11_key_mg", "ce_11_doors");
		
		// ce_12_castle_hall links
		AddLink(m, "ce_12_castle_hall", "ce_11_doors");
		// The Isa zoom is true on "ce_12_apply_soul" and false on "ce_12_comics_isa_1".
		GetLink(m, "ce_12_castle_hall", "ce_12_zoom_isa").Controller.AddStateRecord(new Link.StateRecord("ce_12_apply_soul", true));
		GetLink(m, "ce_12_castle_hall", "ce_12_zoom_isa").Controller.AddStateRecord(new Link.StateRecord("ce_12_comics_isa_1", false));
		
		// ce_13_basement links
		AddLink(m, "ce_13_basement", "ce_11_doors");
		AddLink(m, "ce_13_basement", "ce_13_skull_ho_1");
		AddLink(m, "ce_13_basement", "ce_13_skull_ho_2");
		// The skull HOs' return links were added in the scenes section. Here the basement gets the
		// forward links, each with an open-link state, true, and a close-link state, false.
		GetLink(m, "ce_13_basement", "ce_13_skull_ho_1").Controller.AddStateRecord(new Link.StateRecord("ce_13_open_link_13ho1", true));
		GetLink(m, "ce_13_basement", "ce_13_skull_ho_1").Controller.AddStateRecord(new Link.StateRecord("ce_13ho_close_link_13ho1", false));
		GetLink(m, "ce_13_basement", "ce_13_skull_ho_2").Controller.AddStateRecord(new Link.StateRecord("ce_13_open_link_13ho2", true));
		GetLink(m, "ce_13_basement", "ce_13_skull_ho_2").Controller.AddStateRecord(new Link.StateRecord("ce_13ho_close_link_13ho2", false));
		
		// Generic scene containers
		m.AddContainer(new Container("01_scene"));
		// These containers are registered with m.AddContainer directly instead of through the
		// helpers. Their links are also built by hand, so none of them touch the inventory or
		// special-rooms hubs.
		m.AddContainer(new Container("02_HO"));
		m.AddContainer(new Container("01_HP"));
		m.AddContainer(new Container("02_scene"));
		m.AddContainer(new Container("02_scene_Z_Statue"));
		// These two hand-built links join 02_scene and 02_scene_Z_Statue both ways, which is what
		// AddZoomLinks does for zooms elsewhere.
		m.GetContainer("02_scene").AddLink(new Link(m.GetContainer("02_scene_Z_Statue")));
		m.GetContainer("02_scene_Z_Statue").AddLink(new Link(m.GetContainer("02_scene")));
		m.AddContainer(new Container("02_MG"));

		// 01_scene links out to 02_scene, 01_HP and 02_HO. Only the 02_HO link, built as link03,
		// carries a record: "02_HO_find_tool_after" with false, attached before the link is added.
		m.GetContainer("01_scene").AddLink(new Link(m.GetContainer("02_scene")));
		m.GetContainer("01_scene").AddLink(new Link(m.GetContainer("01_HP")));
		Link link03 = new Link(m.GetContainer("02_HO"));
		link03.Controller.AddStateRecord(new Link.StateRecord("02_HO_find_tool_after", false));
		m.GetContainer("01_scene").AddLink(link03);

		// Each container that 01_scene links to gets a link back. 02_scene and 02_MG are also
		// joined both ways.
		m.GetContainer("02_HO").AddLink(new Link(m.GetContainer("01_scene")));
		m.GetContainer("01_HP").AddLink(new Link(m.GetContainer("01_scene")));
		m.GetContainer("02_scene").AddLink(new Link(m.GetContainer("01_scene")));
		m.GetContainer("02_scene").AddLink(new Link(m.GetContainer("02_MG")));
		m.GetContainer("02_MG").AddLink(new Link(m.GetContainer("02_scene")));
	}
	/// <summary>
	/// Creates a plain Container with the given ID, registers it with m and returns it. AddScene,
	/// AddZoomTool, AddSpecialRoom, AddZoomToScene and AddZoomToZoom all create their containers
	/// through this helper.
	/// </summary>
	private static Container AddContainer(ContainerManager m, string containerID)
	{
		Container c = new Container(containerID); m.AddContainer(c); return c;
	}
	/// <summary>
	/// Registers a plain container and adds no links. Callers add the links themselves with
	/// AddLink.
	/// </summary>
	private static void AddScene(ContainerManager m, string containerID)
	{
		AddContainer(m, containerID);
	}
	/// <summary>
	/// Builds a MainSceneContainer and sets SectionID before registering it. LoadTo uses "SE",
	/// "CE0" and "CE". The local m3 is the new scene, and m stays the manager.
	/// </summary>
	private static MainSceneContainer AddMainScene(ContainerManager m, string containerID, string sectionID)
	{
		MainSceneContainer m3 = new MainSceneContainer(containerID);
		m3.SectionID = sectionID;
		m.AddContainer(m3); return m3;
	}


	/// <summary>
	/// Registers a tool container and joins it both ways with the inventory hub. The hub is created
	/// here on the first call, when GetContainer returns null for its ID, and reused on every later
	/// call.
	/// </summary>
	private static void AddZoomTool(ContainerManager m, string zoomContainerID)
	{
		// Without this check, AddZoomLinks would ask GetContainer for a hub that was never
		// registered, and GetZoomToolLink would have no source container to start from.
		if (m.GetContainer(inventoryContainer) == null) { AddContainer(m, inventoryContainer); }
		AddContainer(m, zoomContainerID);
		AddZoomLinks(m, inventoryContainer, zoomContainerID);
	}

	/// <summary>
	/// Registers a room and links it both ways with the special-rooms hub, creating the hub on the
	/// first call in the same way AddZoomTool creates the inventory hub.
	/// </summary>
	private static void AddSpecialRoom(ContainerManager m, string containerID)
	{
		// Create special room container
		if (m.GetContainer(specialRoomsContainer) == null) { AddContainer(m, specialRoomsContainer); }
		AddContainer(m, containerID);
		// Two AddLink calls are needed because AddLink is one-way. The first goes from the hub to
		// the room and the second from the room back to the hub.
		AddLink(m, specialRoomsContainer, containerID);
		AddLink(m, containerID, specialRoomsContainer);
	}
	
	/// <summary>
	/// Registers a zoom and joins it both ways with an existing scene. The scene ID must already be
	/// registered, since AddZoomLinks looks it up by ID.
	/// </summary>
	private static void AddZoomToScene(ContainerManager m, string sceneContainerID, string zoomContainerID)
	{
		AddContainer(m, zoomContainerID);
		AddZoomLinks(m, sceneContainerID, zoomContainerID);
	}
	/// <summary>
	/// Same as AddZoomToScene, but the parent is another zoom. The outer zoom must be created
	/// first, and GetLink calls for the inner zoom must name the outer zoom as their source.
	/// </summary>
	private static void AddZoomToZoom(ContainerManager m, string zoomContainerID, string innerZoomContainerID)
	{
		AddContainer(m, innerZoomContainerID);
		AddZoomLinks(m, zoomContainerID, innerZoomContainerID);
	}
	/// <summary>
	/// Adds one link, from the first container to the second. The reverse direction needs its own
	/// call, which is why most scene pairs in LoadTo appear as two AddLink calls.
	/// </summary>
	private static void AddLink(ContainerManager m, string sceneContainerID, string targetSceneContainerID)
	{
		// Both IDs are resolved with GetContainer at call time. If an ID is not registered yet,
		// GetContainer gives null (AddZoomTool tests for exactly that) instead of a container to
		// link.
		m.GetContainer(sceneContainerID).AddLink(new Link(m.GetContainer(targetSceneContainerID)));
	}
	/// <summary>
	/// Adds the pair of links between a parent and a zoom: parent to zoom, then zoom to parent.
	/// AddZoomTool, AddZoomToScene and AddZoomToZoom all use it.
	/// </summary>
	private static void AddZoomLinks(ContainerManager m, string sceneContainerID, string zoomContainerID)
	{
		m.GetContainer(sceneContainerID).AddLink(new Link(m.GetContainer(zoomContainerID)));
		m.GetContainer(zoomContainerID).AddLink(new Link(m.GetContainer(sceneContainerID)));
	}
	/// <summary>
	/// Resolves both IDs and asks the source container for its link to the target. It creates
	/// nothing, so it must follow the AddLink or AddZoomLinks call for that pair. The direction
	/// matters: a pair joined only one way, such as ce_14_isa_story_ho to ExtraScreen, has a link
	/// only from the first ID.
	/// </summary>
	private static Link GetLink(ContainerManager m, string fromContainerID, string toContainerID)
	{
		return m.GetContainer(fromContainerID).GetLink(m.GetContainer(toContainerID));
	}
    /// <summary>
    /// GetLink with the inventory hub fixed as the source. It is only usable after AddZoomTool has
    /// created the hub and the link to the named tool.
    /// </summary>
    private static Link GetZoomToolLink(ContainerManager m, string toContainerID)
    {
        return m.GetContainer(inventoryContainer).GetLink(m.GetContainer(toContainerID));
    }

}
