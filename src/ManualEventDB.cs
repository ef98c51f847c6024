/*
 * Registers the scripted events of the wedding room, the two jewelry scenes and the princess room
 * on an EventManager, with one static loader per scene in the partial ManualEventDB class. Each
 * loader keeps a sceneName local and reassigns it as it moves through the zoom scenes, so every
 * call is filed under the value set just before it. Each helper call passes the manager, an event
 * name, a list of other event names or null, and a scene name; the tool calls also pass an item
 * name. Events connect only by string. A list can name an event registered later in the same
 * loader or by another loader, so all loaders share one set of names on the manager. Tool find and
 * apply events are linked across scenes by the item name they share.
 */
using System.Collections.Generic;
using GameLogic;

public static partial class ManualEventDB
{
	/// <summary>
	/// Registers the wedding room and its teatable, door, candles, mirror and nanny zooms, one
	/// block per scene.
	/// </summary>
	public static void ManualLoader_00_wedding_room(EventManager m)
	{
		string sceneName = "00_wedding_room";
		// A null list is passed where an event names no other event; this one and
		// 00_click_comics_nanny_1 are the roots of the nanny chain at the end of the method.
		AddEvent(m, "00_first_visit", null, sceneName);
		AddAOEvent(m, "00_click_comics_nanny_1", null, sceneName);
		// 00_click_flynote is named here but registered only at the end, under 00_zoom_nanny, so
		// references do not follow call order; nine calls in this block list it.
		AddAutoEvent(m, "00_zooms_available", new List<string>
		{
			"00_click_flynote"
		}, sceneName);
		// The fifth argument names the item: 00_bird is found here and applied in 00_zoom_candles,
		// where 00_apply_bird is in turn listed by 00_find_flower.
		AddToolFindEvent(m, "00_find_bird", new List<string>
		{
			"00_click_flynote"
		}, sceneName, "00_bird", string.Empty);
		AddEvent(m, "00_event_dress_element_1", new List<string>
		{
			"00_click_flynote"
		}, sceneName);
		AddEvent(m, "00_event_dress_element_2", new List<string>
		{
			"00_click_flynote"
		}, sceneName);
		AddEvent(m, "00_event_dress_element_3", new List<string>
		{
			"00_click_flynote"
		}, sceneName);
		AddEvent(m, "00_event_dress_element_4", new List<string>
		{
			"00_click_flynote"
		}, sceneName);
		AddEvent(m, "00_event_dress_element_5", new List<string>
		{
			"00_click_flynote"
		}, sceneName);
		AddToolApplyEvent(m, "00_apply_gloves", new List<string>
		{
			"00_click_flynote"
		}, sceneName, "00_glove");
		AddToolApplyEvent(m, "00_apply_bouquet", new List<string>
		{
			"00_click_flynote"
		}, sceneName, "00_bouquet");
		// Lists all five dress elements by name, so a new dress element only joins this list if
		// its name is added here.
		AddAutoEvent(m, "00_dress_complete", new List<string>
		{
			"00_event_dress_element_1",
			"00_event_dress_element_2",
			"00_event_dress_element_3",
			"00_event_dress_element_4",
			"00_event_dress_element_5"
		}, sceneName);
		// Joins three branches: the dress, the gloves and the bouquet. The bouquet find lists the
		// ten-flower autoevent in 00_zoom_candles, so that chain feeds this event too.
		AddAutoEvent(m, "00_zoom_door_available", new List<string>
		{
			"00_dress_complete",
			"00_apply_gloves",
			"00_apply_bouquet"
		}, sceneName);
		AddEvent(m, "00_gobelen_open", new List<string>
		{
			"00_zoom_door_available"
		}, sceneName);
		// Names 00_apply_rings, registered later under 00_zoom_door. Its 00_rings item is found by
		// 01j2_find_rings in the 01_jewelry_ho_2 loader, so this chain crosses loaders.
		AddAutoEvent(m, "00_preparation_complete", new List<string>
		{
			"00_apply_rings"
		}, sceneName);
		AddAOEvent(m, "00_click_door", new List<string>
		{
			"00_preparation_complete"
		}, sceneName);
		AddEvent(m, "00_cutscene_marriage", new List<string>
		{
			"00_click_door"
		}, sceneName);
		// Ends the listed chain of rings, preparation, door click and cutscene; unlike the rest of
		// the scene, its name has no 00 prefix.
		AddAutoEvent(m, "Extra_story_final_event", new List<string>
		{
			"00_cutscene_marriage"
		}, sceneName);
		sceneName = "00_zoom_teatable";
		// The helper returns the created event, so the hint flag is set in the same statement; the
		// two cake events get false, and the tea event next to them leaves it unset.
		AddAOEvent(m, "00_click_eat_cake_1", null, sceneName).IsVisibleToHint = false;
		AddAOEvent(m, "00_click_eat_cake_2", null, sceneName).IsVisibleToHint = false;
		AddAOEvent(m, "00_click_drink_tea", null, sceneName);
		// First of two 00_glove finds. The second is 00_find_glove_2 in the mirror zoom, and only
		// one 00_apply_gloves is registered.
		AddToolFindEvent(m, "00_find_glove_1", null, sceneName, "00_glove", string.Empty);
		AddToolFindEvent(m, "00_find_leaf", new List<string>
		{
			"00_click_drink_tea"
		}, sceneName, "00_leaf", string.Empty);
		sceneName = "00_zoom_door";
		// Has a null list, but 00_preparation_complete lists this event, so the door zoom feeds
		// the final chain.
		AddToolApplyEvent(m, "00_apply_rings", null, sceneName, "00_rings");
		sceneName = "00_zoom_candles";
		AddEvent(m, "00_zoom_candles_first_visit", null, sceneName);
		AddToolApplyEvent(m, "00_apply_bird", null, sceneName, "00_bird");
		AddToolFindEvent(m, "00_find_flower", new List<string>
		{
			"00_apply_bird"
		}, sceneName, "00_flower", string.Empty);
		// Each of the ten flower events lists only the zoom's first visit, so none of them is tied
		// to another.
		AddEvent(m, "00_event_flower_1", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		AddEvent(m, "00_event_flower_2", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		AddEvent(m, "00_event_flower_3", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		AddEvent(m, "00_event_flower_4", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		AddEvent(m, "00_event_flower_5", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		AddEvent(m, "00_event_flower_6", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		AddEvent(m, "00_event_flower_7", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		AddEvent(m, "00_event_flower_8", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		AddEvent(m, "00_event_flower_9", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		AddEvent(m, "00_event_flower_10", new List<string>
		{
			"00_zoom_candles_first_visit"
		}, sceneName);
		// Lists all ten flower events and is the only name that 00_find_bouquet lists.
		AddAutoEvent(m, "00_flower_interactive_complete", new List<string>
		{
			"00_event_flower_1",
			"00_event_flower_2",
			"00_event_flower_3",
			"00_event_flower_4",
			"00_event_flower_5",
			"00_event_flower_6",
			"00_event_flower_7",
			"00_event_flower_8",
			"00_event_flower_9",
			"00_event_flower_10"
		}, sceneName);
		AddToolFindEvent(m, "00_find_bouquet", new List<string>
		{
			"00_flower_interactive_complete"
		}, sceneName, "00_bouquet", string.Empty);
		sceneName = "00_zoom_mirror";
		AddToolFindEvent(m, "00_find_glove_2", null, sceneName, "00_glove", string.Empty);
		AddToolApplyEvent(m, "00_apply_leaf", null, sceneName, "00_leaf");
		AddToolApplyEvent(m, "00_apply_flower", null, sceneName, "00_flower");
		// Lists the leaf and flower applies. The leaf is found on the teatable after the tea click
		// and the flower at the candles after the bird, so this joins three zooms.
		AddAutoEvent(m, "00_open_link_ho", new List<string>
		{
			"00_apply_leaf",
			"00_apply_flower"
		}, sceneName);
		// Closes the chain started by 00_click_comics_nanny_1 in the room: click, comics, then
		// 00_click_flynote.
		sceneName = "00_zoom_nanny";
		AddEvent(m, "00_comics_nanny_1", new List<string>
		{
			"00_click_comics_nanny_1"
		}, sceneName);
		AddAOEvent(m, "00_click_flynote", new List<string>
		{
			"00_comics_nanny_1"
		}, sceneName);
	}

	/// <summary>
	/// Registers 01_jewelry_ho in one block. The drag, box and clever events reach the finishing
	/// autoevent only through the result events that list them.
	/// </summary>
	public static void ManualLoader_01_jewelry_ho(EventManager m)
	{
		string sceneName = "01_jewelry_ho";
		AddEvent(m, "01_jewelry_ho_start", null, sceneName);
		AddEvent(m, "01j_event_arrow", null, sceneName);
		AddEvent(m, "01j_event_crown", null, sceneName);
		AddEvent(m, "01j_event_owl", null, sceneName);
		AddEvent(m, "01j_event_scorpio", null, sceneName);
		AddEvent(m, "01j_event_drag_rag", null, sceneName);
		// Each drag event is listed by one result event: rag to mirror, horn to unicorn, dragon to
		// dragon, scissors to paper.
		AddEvent(m, "01j_event_mirror", new List<string>
		{
			"01j_event_drag_rag"
		}, sceneName);
		AddEvent(m, "01j_event_drag_horn", null, sceneName);
		AddEvent(m, "01j_event_unicorn", new List<string>
		{
			"01j_event_drag_horn"
		}, sceneName);
		AddEvent(m, "01j_event_drag_dragon", null, sceneName);
		AddEvent(m, "01j_event_dragon", new List<string>
		{
			"01j_event_drag_dragon"
		}, sceneName);
		AddEvent(m, "01j_event_drag_scissors", null, sceneName);
		AddEvent(m, "01j_event_paper", new List<string>
		{
			"01j_event_drag_scissors"
		}, sceneName);
		// Box 1 starts a two-step chain, the panda drag and then the zoo medal.
		AddEvent(m, "01j_active_object_open_box_1", null, sceneName);
		AddEvent(m, "01j_event_drag_panda", new List<string>
		{
			"01j_active_object_open_box_1"
		}, sceneName);
		AddEvent(m, "01j_event_zoo_medal", new List<string>
		{
			"01j_event_drag_panda"
		}, sceneName);
		// The moon collection event is listed by both a tutorial and box 2. The second moon,
		// 01ho_collect_moon_2, is registered by the 01_jewelry_ho_2 loader.
		AddCollectionEvent(m, "01ho_collect_moon_1", null, sceneName);
		AddEvent(m, "01ho_moon_collection_tutorial_event", new List<string>
		{
			"01ho_collect_moon_1"
		}, sceneName);
		AddEvent(m, "01j_active_object_open_box_2", new List<string>
		{
			"01ho_collect_moon_1"
		}, sceneName);
		AddEvent(m, "01j_event_gargoyle", new List<string>
		{
			"01j_active_object_open_box_2"
		}, sceneName);
		AddEvent(m, "01j_event_add_clever_1", null, sceneName);
		AddEvent(m, "01j_event_add_clever_2", null, sceneName);
		AddEvent(m, "01j_event_add_clever_3", null, sceneName);
		AddEvent(m, "01j_event_add_clever_4", null, sceneName);
		// Lists all four clever events; box 3 is then listed by two results, the minotaur and the
		// spider.
		AddEvent(m, "01j_active_object_open_box_3", new List<string>
		{
			"01j_event_add_clever_1",
			"01j_event_add_clever_2",
			"01j_event_add_clever_3",
			"01j_event_add_clever_4"
		}, sceneName);
		AddEvent(m, "01j_event_minotaur", new List<string>
		{
			"01j_active_object_open_box_3"
		}, sceneName);
		AddEvent(m, "01j_event_spider", new List<string>
		{
			"01j_active_object_open_box_3"
		}, sceneName);
		// Twelve result names in alphabetical order. The start event, the drag events and the
		// tutorial are left out.
		AddAutoEvent(m, "01j_autoevent_complete_ho_1", new List<string>
		{
			"01j_event_arrow",
			"01j_event_crown",
			"01j_event_dragon",
			"01j_event_gargoyle",
			"01j_event_minotaur",
			"01j_event_mirror",
			"01j_event_owl",
			"01j_event_paper",
			"01j_event_scorpio",
			"01j_event_spider",
			"01j_event_unicorn",
			"01j_event_zoo_medal"
		}, sceneName);
		AddEvent(m, "01j_event_key", new List<string>
		{
			"01j_autoevent_complete_ho_1"
		}, sceneName);
		// The room key found here is applied by 01prZd_tool_apply_01_room_key in the princess room
		// loader, and 01_zoom_door_opened_after_key lists this event by name.
		AddToolFindEvent(m, "01j_tool_find_01_room_key", new List<string>
		{
			"01j_event_key"
		}, sceneName, "01_room_key", string.Empty);
	}

	/// <summary>
	/// Same shape as the first jewelry loader: a start event, direct result events, drag pairs, one
	/// box and an autoevent listing twelve results.
	/// </summary>
	public static void ManualLoader_01_jewelry_ho_2(EventManager m)
	{
		string sceneName = "01_jewelry_ho_2";
		AddEvent(m, "01_jewelry_ho2_start", null, sceneName);
		AddEvent(m, "01j2_event_cloud", null, sceneName);
		AddEvent(m, "01j2_event_crow", null, sceneName);
		AddEvent(m, "01j2_event_dandelion", null, sceneName);
		AddEvent(m, "01j2_event_dragonfly", null, sceneName);
		AddEvent(m, "01j2_event_keyhole", null, sceneName);
		AddEvent(m, "01j2_event_note", null, sceneName);
		AddEvent(m, "01j2_event_scarab", null, sceneName);
		AddEvent(m, "01j2_event_shell", null, sceneName);
		AddEvent(m, "01j2_event_drag_wings", null, sceneName);
		AddEvent(m, "01j2_event_griffin", new List<string>
		{
			"01j2_event_drag_wings"
		}, sceneName);
		AddEvent(m, "01j2_event_drag_rabbit", null, sceneName);
		AddEvent(m, "01j2_event_rabbit", new List<string>
		{
			"01j2_event_drag_rabbit"
		}, sceneName);
		AddEvent(m, "01j2_event_drag_feather_1", null, sceneName);
		AddEvent(m, "01j2_event_drag_feather_2", null, sceneName);
		AddEvent(m, "01j2_event_drag_feather_3", null, sceneName);
		// Three feather drags join in one autoevent, which the dreamcatcher lists.
		AddAutoEvent(m, "01j2_event_feathers_completed", new List<string>
		{
			"01j2_event_drag_feather_1",
			"01j2_event_drag_feather_2",
			"01j2_event_drag_feather_3"
		}, sceneName);
		AddEvent(m, "01j2_event_dreamcatcher", new List<string>
		{
			"01j2_event_feathers_completed"
		}, sceneName);
		AddAOEvent(m, "01j2_active_object_open_box", null, sceneName);
		AddEvent(m, "01j2_event_scissors", new List<string>
		{
			"01j2_active_object_open_box"
		}, sceneName);
		AddAutoEvent(m, "01j2_autoevent_complete_ho_1", new List<string>
		{
			"01j2_event_cloud",
			"01j2_event_crow",
			"01j2_event_dandelion",
			"01j2_event_dragonfly",
			"01j2_event_keyhole",
			"01j2_event_note",
			"01j2_event_scarab",
			"01j2_event_shell",
			"01j2_event_griffin",
			"01j2_event_rabbit",
			"01j2_event_dreamcatcher",
			"01j2_event_scissors"
		}, sceneName);
		// Finds the 00_rings item, which the wedding room loader applies in 00_zoom_door; the item
		// name links them, not the scene.
		AddToolFindEvent(m, "01j2_find_rings", new List<string>
		{
			"01j2_autoevent_complete_ho_1"
		}, sceneName, "00_rings", string.Empty);
		// No event in these loaders lists this collection event.
		AddCollectionEvent(m, "01ho_collect_moon_2", null, sceneName);
	}

	/// <summary>
	/// Registers the princess room and its zooms. sceneName switches to 01pr_Z_story_ho right after
	/// the first call, so the nanny click is the only room event before the story book.
	/// </summary>
	public static void ManualLoader_01_princess_room(EventManager m)
	{
		string sceneName = "01_princess_room";
		AddAOEvent(m, "01pr_active_object_click_nanny", null, sceneName);
		sceneName = "01pr_Z_story_ho";
		// The story chain runs forward: nanny click, comics, book click, then the page events,
		// with each page completed by an autoevent that lists its events.
		AddEvent(m, "01pr_comics_nanny_1", new List<string>
		{
			"01pr_active_object_click_nanny"
		}, sceneName);
		AddAOEvent(m, "01pr_click_book", new List<string>
		{
			"01pr_comics_nanny_1"
		}, sceneName);
		AddEvent(m, "01pr_event_four", new List<string>
		{
			"01pr_click_book"
		}, sceneName);
		AddEvent(m, "01pr_event_castle", new List<string>
		{
			"01pr_event_four"
		}, sceneName);
		AddEvent(m, "01pr_event_peace", new List<string>
		{
			"01pr_event_four"
		}, sceneName);
		AddAutoEvent(m, "01pr_story_ho_page1_comleted", new List<string>
		{
			"01pr_event_castle",
			"01pr_event_peace"
		}, sceneName);
		AddEvent(m, "01pr_event_elder", new List<string>
		{
			"01pr_story_ho_page1_comleted"
		}, sceneName);
		AddEvent(m, "01pr_event_drag_two", new List<string>
		{
			"01pr_event_elder"
		}, sceneName);
		AddEvent(m, "01pr_event_twenty", new List<string>
		{
			"01pr_event_drag_two"
		}, sceneName);
		// Both listed names lie on one chain: twenty lists drag_two, which lists elder.
		AddAutoEvent(m, "01pr_story_ho_page2_comleted", new List<string>
		{
			"01pr_event_elder",
			"01pr_event_twenty"
		}, sceneName);
		AddEvent(m, "01pr_event_crown", new List<string>
		{
			"01pr_story_ho_page2_comleted"
		}, sceneName);
		AddAOEvent(m, "01pr_click_earth_triangle", new List<string>
		{
			"01pr_event_crown"
		}, sceneName);
		// The 01_earth_triangle item found here is applied in 01pr_Z_door, where the room key
		// apply lists that apply event.
		AddToolFindEvent(m, "01pr_tool_find_01_earth_triangle", new List<string>
		{
			"01pr_click_earth_triangle"
		}, sceneName, "01_earth_triangle", string.Empty);
		AddEvent(m, "01pr_comics_comics_2", new List<string>
		{
			"01pr_tool_find_01_earth_triangle"
		}, sceneName);
		AddAOEvent(m, "01_click_dragons_in_hand", new List<string>
		{
			"01pr_comics_comics_2"
		}, sceneName);
		// Back to the room scene. 01_hint_tutorial_event lists 01_zoom_door_opened, which is
		// registered later under 01pr_Z_door.
		sceneName = "01_princess_room";
		AddEvent(m, "01_dragons_interactive_first_open", new List<string>
		{
			"01_click_dragons_in_hand"
		}, sceneName);
		AddEvent(m, "01_dragons_interactive", new List<string>
		{
			"01_dragons_interactive_first_open"
		}, sceneName);
		AddEvent(m, "01_hint_tutorial_event", new List<string>
		{
			"01_zoom_door_opened"
		}, sceneName);
		AddEvent(m, "01_achievment_tutorial_event", new List<string>
		{
			"achievement_open_gobelin"
		}, sceneName);
		AddEvent(m, "01_zoom_hint_event", new List<string>
		{
			"01_achievment_tutorial_event"
		}, sceneName);
		sceneName = "01pr_Z_teatable";
		// The cake events are hidden from hints, and the fruitcake steps chain one after another:
		// 1, then 1_1, then 2.
		AddAOEvent(m, "01prZt_active_object_eat_cake_1", null, sceneName).IsVisibleToHint = false;
		AddAOEvent(m, "01prZt_active_object_eat_cake_2", new List<string>
		{
			"01prZt_active_object_eat_cake_1"
		}, sceneName).IsVisibleToHint = false;
		AddAOEvent(m, "01prZt_active_object_eat_fruitcake_1", null, sceneName).IsVisibleToHint = false;
		AddAOEvent(m, "01prZt_active_object_eat_fruitcake_1_1", new List<string>
		{
			"01prZt_active_object_eat_fruitcake_1"
		}, sceneName).IsVisibleToHint = false;
		AddAOEvent(m, "01prZt_active_object_eat_fruitcake_2", new List<string>
		{
			"01prZt_active_object_eat_fruitcake_1_1"
		}, sceneName).IsVisibleToHint = false;
		// Two tea-and-cup pairs: 01_cup is found after the first tea click and 01_cup2 after
		// 01_drink_tea2.
		AddAOEvent(m, "01prZt_active_object_drink_tea", null, sceneName);
		AddToolFindEvent(m, "01prZt_tool_find_01_cup", new List<string>
		{
			"01prZt_active_object_drink_tea"
		}, sceneName, "01_cup", string.Empty);
		AddAOEvent(m, "01_drink_tea2", null, sceneName);
		AddToolFindEvent(m, "01_find_01_cup2", new List<string>
		{
			"01_drink_tea2"
		}, sceneName, "01_cup2", string.Empty);
		// Three controllers go onto the manager. The first is a select group built from the two
		// cup finds above.
		m.CustomControllers.Add(new SelectEventGroupController(new string[]
		{
			"01prZt_tool_find_01_cup",
			"01_find_01_cup2"
		}));
		// Each disable group starts with one cup find and adds three 02-prefixed names. This group
		// pairs the 01_cup find with cup2 and water2 names, and the next pairs the 01_cup2 find
		// with the unnumbered ones.
		m.CustomControllers.Add(new DisableRestGroupController(new string[]
		{
			"01prZt_tool_find_01_cup",
			"02_apply_01_cup2",
			"02_find_02_cup_of_water2",
			"02_apply_02_cup_of_water2"
		}));
		m.CustomControllers.Add(new DisableRestGroupController(new string[]
		{
			"01_find_01_cup2",
			"02cZf_tool_apply_01_cup",
			"02cZf_tool_find_02_cup_of_water",
			"02c_tool_apply_02_cup_of_water"
		}));
		sceneName = "01pr_Z_cage";
		AddEvent(m, "01prZc_event_fist_cage_open", null, sceneName);
		AddEvent(m, "01_02_mini_ho_tutorial_event", null, sceneName);
		// This collection event gets its own literal scene name rather than sceneName, and its
		// hint flag is set to true. The tutorial after it stays in 01pr_Z_cage.
		AddCollectionEvent(m, "01_find_collection_crown_18", null, "01_zoom_find_collection_crown_18").IsVisibleToHint = true;
		AddEvent(m, "01_crown_collection_tutorial", new List<string>
		{
			"01_find_collection_crown_18"
		}, sceneName);
		AddEvent(m, "01prZc_event_feather_1", null, sceneName);
		AddEvent(m, "01prZc_event_feather_2", null, sceneName);
		AddEvent(m, "01prZc_event_feather_3", new List<string>
		{
			"01prZc_event_fist_cage_open"
		}, sceneName);
		AddEvent(m, "01prZc_event_feather_4", null, sceneName);
		// Lists the cage opening and all four feathers; feather 3 also lists the opening itself.
		AddAutoEvent(m, "01prZc_autoevent_complete_cage_ho", new List<string>
		{
			"01prZc_event_fist_cage_open",
			"01prZc_event_feather_1",
			"01prZc_event_feather_2",
			"01prZc_event_feather_3",
			"01prZc_event_feather_4"
		}, sceneName);
		AddToolFindEvent(m, "01prZc_tool_find_01_duster", new List<string>
		{
			"01prZc_autoevent_complete_cage_ho"
		}, sceneName, "01_duster", string.Empty);
		// The moth apply starts a chain: the gate door click, then the valve find.
		AddToolApplyEvent(m, "01prZc_tool_apply_02_moth", null, sceneName, "02_moth");
		AddAOEvent(m, "01prZc_active_object_click_gate_door", new List<string>
		{
			"01prZc_tool_apply_02_moth"
		}, sceneName);
		AddToolFindEvent(m, "01prZc_tool_find_01_valve", new List<string>
		{
			"01prZc_active_object_click_gate_door"
		}, sceneName, "01_valve", string.Empty);
		sceneName = "01_zoom_find_collection_portrait_01";
		// The portrait collection is listed by two mirror events below, the incense find and the
		// flower click.
		AddCollectionEvent(m, "01_find_collection_portrait_01", null, sceneName).IsVisibleToHint = true;
		sceneName = "01pr_Z_mirror_box_mmg";
		AddToolApplyEvent(m, "01prZm_tool_apply_02_caduceus", null, sceneName, "02_caduceus");
		// This event and the skip tutorial both list the caduceus apply.
		AddEvent(m, "01prZm_open_chest_interactive", new List<string>
		{
			"01prZm_tool_apply_02_caduceus"
		}, sceneName);
		AddEvent(m, "01_skip_tutorial_event", new List<string>
		{
			"01prZm_tool_apply_02_caduceus"
		}, sceneName);
		sceneName = "01pr_Z_mirror";
		// Registered under 01pr_Z_mirror even though its name carries the 01prZt prefix; it lists
		// the portrait collection.
		AddToolFindEvent(m, "01prZt_tool_find_01_incense_sticks", new List<string>
		{
			"01_find_collection_portrait_01"
		}, sceneName, "01_incense_sticks", string.Empty);
		AddToolFindEvent(m, "01prZm_tool_find_01_bandage", new List<string>
		{
			"01prZm_open_chest_interactive"
		}, sceneName, "01_bandage", string.Empty);
		AddAOEvent(m, "01prZm_active_object_flower", new List<string>
		{
			"01_find_collection_portrait_01"
		}, sceneName);
		AddToolApplyEvent(m, "01prZm_tool_apply_01_leaf", null, sceneName, "01_leaf");
		// Lists the leaf apply and the flower click. The 01_leaf item comes from
		// 01prZd_tool_find_01_leaf in the door zoom.
		AddAutoEvent(m, "01prZm_autoevent_open_drawer", new List<string>
		{
			"01prZm_tool_apply_01_leaf",
			"01prZm_active_object_flower"
		}, sceneName);
		AddEvent(m, "01_ho_link_tutorial_event", new List<string>
		{
			"01prZm_autoevent_open_drawer"
		}, sceneName);
		sceneName = "01pr_Z_door";
		// Has a null list; 01_hint_tutorial_event in the room block lists this name.
		AddEvent(m, "01_zoom_door_opened", null, sceneName);
		// Lists the room key find from the 01_jewelry_ho loader.
		AddEvent(m, "01_zoom_door_opened_after_key", new List<string>
		{
			"01j_tool_find_01_room_key"
		}, sceneName);
		AddAOEvent(m, "01_zoom_door_click", null, sceneName);
		AddAutoEvent(m, "01_zoom_door_cuscene", new List<string>
		{
			"01_zoom_door_click"
		}, sceneName);
		AddToolFindEvent(m, "01prZd_tool_find_01_leaf", new List<string>
		{
			"01_zoom_door_cuscene"
		}, sceneName, "01_leaf", string.Empty);
		// Both this apply and the leaf find list the door cutscene. The room key apply and the key
		// click follow this one, and the handle click joins the key click with the leaf find.
		AddToolApplyEvent(m, "01prZd_tool_apply_01_earth_triangle", new List<string>
		{
			"01_zoom_door_cuscene"
		}, sceneName, "01_earth_triangle");
		AddToolApplyEvent(m, "01prZd_tool_apply_01_room_key", new List<string>
		{
			"01prZd_tool_apply_01_earth_triangle"
		}, sceneName, "01_room_key");
		AddAOEvent(m, "01prZd_active_object_click_key", new List<string>
		{
			"01prZd_tool_apply_01_room_key"
		}, sceneName);
		AddAOEvent(m, "01prZd_active_object_click_handle", new List<string>
		{
			"01prZd_tool_find_01_leaf",
			"01prZd_active_object_click_key"
		}, sceneName);
		// Passes the literal 01_princess_room instead of sceneName, which is still 01pr_Z_door, so
		// this tutorial is filed under the room.
		AddEvent(m, "01_scene_link_tutorial_event", new List<string>
		{
			"01prZd_active_object_click_handle"
		}, "01_princess_room");
	}
}
