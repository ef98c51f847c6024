/*
 * Registers the event graphs for the level 11 balcony, the level 12 fire cell and two level 12
 * picture scenes on the EventManager passed in. Each call passes an event id, a list of ids of
 * other events it depends on (or null), and the current value of r, which is reassigned before
 * each group of calls. A few calls also pass a tool id and a short string. Dependencies are plain
 * strings, so an event may name one registered further down, in another loader here, or with
 * another level's prefix; the order of the calls does not follow dependency order.
 */
using System.Collections.Generic;
using GameLogic;

public static partial class ManualEventDB
{
	/// <summary>
	/// Covers the balcony scene and its pillow, water, chess, chair and portrait zooms; the chess
	/// zoom uses figurines gathered in the pillow and water zooms.
	/// </summary>
	public static void ManualLoader_11_balcony(EventManager m)
	{
		// Every following call takes this value of r until the next reassignment, so moving a call
		// across an assignment moves its event to another scene.
		string r = "11_balcony";
		AddToolFindEvent(m, "11_find_net_zt", null, r, "11_net_zt", string.Empty);
		r = "11_zoom_pillows";
		// The five pillow events form a chain in which each needs the previous one, so
		// 11_find_gear becomes reachable only after all five.
		AddEvent(m, "11_remove_pillow_1", null, r);
		AddEvent(m, "11_remove_pillow_2", new List<string>
		{
			"11_remove_pillow_1"
		}, r);
		AddEvent(m, "11_remove_pillow_3", new List<string>
		{
			"11_remove_pillow_2"
		}, r);
		AddEvent(m, "11_remove_pillow_4", new List<string>
		{
			"11_remove_pillow_3"
		}, r);
		AddEvent(m, "11_remove_pillow_5", new List<string>
		{
			"11_remove_pillow_4"
		}, r);
		// The same tool id 11_gear is found three times with different strings: "1" here, "2" in
		// the fire cell phoenix zoom and "3" at the end of picture_ho_1.
		AddToolFindEvent(m, "11_find_gear", new List<string>
		{
			"11_remove_pillow_5"
		}, r, "11_gear", "1");
		AddToolFindEvent(m, "11_find_glass_shard", new List<string>
		{
			"11_find_gear"
		}, r, "11_glass_shard", string.Empty);
		AddToolApplyEvent(m, "11_apply_glass_shard", new List<string>
		{
			"11_find_glass_shard"
		}, r, "11_glass_shard");
		// Nine of the ten chess events depend on 11_find_glass_shard; 11_chess_6 instead depends
		// on 11_apply_glass_shard.
		AddEvent(m, "11_chess_1", new List<string>
		{
			"11_find_glass_shard"
		}, r);
		AddEvent(m, "11_chess_2", new List<string>
		{
			"11_find_glass_shard"
		}, r);
		AddEvent(m, "11_chess_3", new List<string>
		{
			"11_find_glass_shard"
		}, r);
		AddEvent(m, "11_chess_4", new List<string>
		{
			"11_find_glass_shard"
		}, r);
		AddEvent(m, "11_chess_5", new List<string>
		{
			"11_find_glass_shard"
		}, r);
		AddEvent(m, "11_chess_6", new List<string>
		{
			"11_apply_glass_shard"
		}, r);
		AddEvent(m, "11_chess_7", new List<string>
		{
			"11_find_glass_shard"
		}, r);
		AddEvent(m, "11_chess_8", new List<string>
		{
			"11_find_glass_shard"
		}, r);
		AddEvent(m, "11_chess_9", new List<string>
		{
			"11_find_glass_shard"
		}, r);
		AddEvent(m, "11_chess_10", new List<string>
		{
			"11_find_glass_shard"
		}, r);
		// This auto event lists all ten chess ids, so it needs every one of them, and
		// 11_chess_interactive_complete hangs off it in turn.
		AddAutoEvent(m, "11_chess_close_counter_panel", new List<string>
		{
			"11_chess_1",
			"11_chess_2",
			"11_chess_3",
			"11_chess_4",
			"11_chess_5",
			"11_chess_6",
			"11_chess_7",
			"11_chess_8",
			"11_chess_9",
			"11_chess_10"
		}, r);
		AddAutoEvent(m, "11_chess_interactive_complete", new List<string>
		{
			"11_chess_close_counter_panel"
		}, r);
		// The returned ToolFindEvent is kept so its counter can be set after the call.
		ToolFindEvent obj = AddToolFindEvent(m, "11_find_chess_figurines_10", new List<string>
		{
			"11_chess_interactive_complete"
		}, r, "10_chess_figurines", "2");
		obj.CollectionCounterValue = 10;
		r = "11_zoom_water";
		// With a null list this apply event depends on no other event, and it applies a tool whose
		// id carries the level 10 prefix.
		AddToolApplyEvent(m, "11_apply_scoop_net", null, r, "10_scoop_net");
		AddToolFindEvent(m, "11_find_chess_figurine", new List<string>
		{
			"11_apply_scoop_net"
		}, r, "10_chess_figurines", "3");
		r = "11_zoom_chess";
		AddToolApplyEvent(m, "11_apply_chess_figurines", null, r, "10_chess_figurines");
		AddToolApplyEvent(m, "11_apply_chess_solution", new List<string>
		{
			"11_apply_chess_figurines"
		}, r, "10_chess_solution");
		AddAutoEvent(m, "11_show_chess_interactive", new List<string>
		{
			"11_apply_chess_figurines"
		}, r);
		// Needs both the auto event that follows the figurine apply and the separate apply of
		// 10_chess_solution, so either apply alone is not enough.
		AddEvent(m, "11_chess_interactive", new List<string>
		{
			"11_show_chess_interactive",
			"11_apply_chess_solution"
		}, r);
		AddToolFindEvent(m, "11_find_air_symbol", new List<string>
		{
			"11_chess_interactive"
		}, r, "11_air_symbol", string.Empty);
		r = "11_zoom_chair";
		AddToolFindEvent(m, "11_find_pillow_zt", null, r, "11_pillow_zt", string.Empty);
		AddToolFindEvent(m, "11_find_firefly", new List<string>
		{
			"11_find_pillow_zt"
		}, r, "11_firefly", string.Empty);
		r = "11_zoom_find_collection_portrait_06";
		// The event returned by AddCollectionEvent has IsVisibleToHint turned off.
		AddCollectionEvent(m, "11_find_collection_portrait_06", null, r).IsVisibleToHint = false;
	}

	/// <summary>
	/// Covers the fire cell and its circle door, fire prince, phoenix, comic and portrait zooms;
	/// several dependencies cross between these zoom groups.
	/// </summary>
	public static void ManualLoader_12_fire_cell(EventManager m)
	{
		string r = "12_fire_cell";
		AddEvent(m, "12_first_visit", null, r);
		// Depends on 12c_comics_fire_prince_1, which is registered further down under the
		// 12_zoom_fire_prince value of r.
		AddToolFindEvent(m, "12_find_nail_puller", new List<string>
		{
			"12c_comics_fire_prince_1"
		}, r, "12_nail_puller", string.Empty);
		AddAOEvent(m, "12_click_chair", new List<string>
		{
			"12_find_nail_puller"
		}, r);
		AddAOEvent(m, "12_click_carpet", new List<string>
		{
			"12_click_chair"
		}, r);
		// Registered with no dependencies; 12c_comics_fire_prince_1 depends on it, so it starts
		// the comics chain.
		AddAOEvent(m, "12_click_fire_prince_comics", null, r);
		// Both this auto event and the next AO event depend on 12c_comics_fire_prince_2.
		AddAutoEvent(m, "12_close_link_13", new List<string>
		{
			"12c_comics_fire_prince_2"
		}, r);
		AddAOEvent(m, "12_click_isa_air_prince_comics", new List<string>
		{
			"12c_comics_fire_prince_2"
		}, r);
		// Depends on 12_gear_interactive_complete, which is registered further down in the circle
		// door group.
		AddAutoEvent(m, "12_open_link_13", new List<string>
		{
			"12_gear_interactive_complete"
		}, r);
		AddAutoEvent(m, "12_click_link_14", new List<string>
		{
			"12c_comics_fire_prince_3"
		}, r);
		// Depends on 14_first_visit, an id with the level 14 prefix.
		AddAutoEvent(m, "12_close_link_14", new List<string>
		{
			"14_first_visit"
		}, r);
		r = "12_zoom_circledoor";
		AddToolFindEvent(m, "12_find_gem", null, r, "12_gem", string.Empty);
		// Applies 11_gear, the tool found in the balcony, phoenix and picture scenes.
		AddToolApplyEvent(m, "12_apply_gear", new List<string>
		{
			"12_find_gem"
		}, r, "11_gear");
		AddEvent(m, "12_drag_gear_1", new List<string>
		{
			"12_apply_gear"
		}, r);
		AddEvent(m, "12_drag_gear_2", new List<string>
		{
			"12_apply_gear"
		}, r);
		AddEvent(m, "12_drag_gear_3", new List<string>
		{
			"12_apply_gear"
		}, r);
		AddEvent(m, "12_drag_gear_4", new List<string>
		{
			"12_apply_gear"
		}, r);
		AddEvent(m, "12_drag_gear_5", new List<string>
		{
			"12_apply_gear"
		}, r);
		// Needs all five gear drags, each of which depends only on 12_apply_gear.
		AddAutoEvent(m, "12_gear_interactive_complete", new List<string>
		{
			"12_drag_gear_1",
			"12_drag_gear_2",
			"12_drag_gear_3",
			"12_drag_gear_4",
			"12_drag_gear_5"
		}, r);
		r = "12_zoom_fire_prince";
		AddEvent(m, "12c_comics_fire_prince_1", new List<string>
		{
			"12_click_fire_prince_comics"
		}, r);
		// Dependencies here run 12c_comics_fire_prince_1, then 12_apply_activated_fire, then
		// 12c_comics_fire_prince_2, although the calls list the second comic first.
		AddEvent(m, "12c_comics_fire_prince_2", new List<string>
		{
			"12_apply_activated_fire"
		}, r);
		AddToolApplyEvent(m, "12_apply_activated_fire", new List<string>
		{
			"12c_comics_fire_prince_1"
		}, r, "13_activated_fire");
		AddAutoEvent(m, "12_close_link_06", new List<string>
		{
			"12_apply_activated_fire"
		}, r);
		r = "12_zoom_phoenix";
		// Finds 11_gear with "2" and has no dependency.
		AddToolFindEvent(m, "12_find_gear", null, r, "11_gear", "2");
		AddToolApplyEvent(m, "12_apply_fire_key", null, r, "13_fire_key");
		AddToolFindEvent(m, "12_find_phoenix", new List<string>
		{
			"12_apply_fire_key"
		}, r, "12_phoenix", string.Empty);
		// Only weights 1 and 5 depend on 12_apply_fire_key; weights 2, 3, 4 and 6 are registered
		// with null.
		AddEvent(m, "12_weight_1", new List<string>
		{
			"12_apply_fire_key"
		}, r);
		AddEvent(m, "12_weight_2", null, r);
		AddEvent(m, "12_weight_3", null, r);
		AddEvent(m, "12_weight_4", null, r);
		AddEvent(m, "12_weight_5", new List<string>
		{
			"12_apply_fire_key"
		}, r);
		AddEvent(m, "12_weight_6", null, r);
		// Needs all six weights before 12_weights_interactive_complete and then 12_find_weights
		// can follow.
		AddAutoEvent(m, "12_weights_close_counter_panel", new List<string>
		{
			"12_weight_1",
			"12_weight_2",
			"12_weight_3",
			"12_weight_4",
			"12_weight_5",
			"12_weight_6"
		}, r);
		AddAutoEvent(m, "12_weights_interactive_complete", new List<string>
		{
			"12_weights_close_counter_panel"
		}, r);
		AddToolFindEvent(m, "12_find_weights", new List<string>
		{
			"12_weights_interactive_complete"
		}, r, "12_weights", string.Empty);
		r = "12_zoom_comics_isa";
		// Depends on the AO event registered in the fire cell group, and the comic that follows it
		// is what 12_click_link_14 waits on.
		AddEvent(m, "12c_comics_isa_air_prince", new List<string>
		{
			"12_click_isa_air_prince_comics"
		}, r);
		AddEvent(m, "12c_comics_fire_prince_3", new List<string>
		{
			"12c_comics_isa_air_prince"
		}, r);
		r = "12_zoom_find_collection_portrait_07";
		AddCollectionEvent(m, "12_find_collection_portrait_07", null, r).IsVisibleToHint = false;
	}

	/// <summary>
	/// Six story pages of two events each, gated by the apply of 11_glass_shard from the balcony
	/// scene.
	/// </summary>
	public static void ManualLoader_12_picture_ho_1(EventManager m)
	{
		string r = "12_picture_ho_1";
		AddToolApplyEvent(m, "12_apply_ho_glass_shard", null, r, "11_glass_shard");
		AddEvent(m, "12_ho_event_five", new List<string>
		{
			"12_apply_ho_glass_shard"
		}, r);
		AddEvent(m, "12_ho_event_fire", new List<string>
		{
			"12_apply_ho_glass_shard"
		}, r);
		// Each page auto event needs its two events, and the next page's pair depends on that auto
		// event, so the pages open strictly one after another.
		AddAutoEvent(m, "12_ho_story_page1_completed", new List<string>
		{
			"12_ho_event_five",
			"12_ho_event_fire"
		}, r);
		AddEvent(m, "12_ho_event_one", new List<string>
		{
			"12_ho_story_page1_completed"
		}, r);
		AddEvent(m, "12_ho_event_hearts", new List<string>
		{
			"12_ho_story_page1_completed"
		}, r);
		AddAutoEvent(m, "12_ho_story_page2_completed", new List<string>
		{
			"12_ho_event_one",
			"12_ho_event_hearts"
		}, r);
		AddEvent(m, "12_ho_event_staff", new List<string>
		{
			"12_ho_story_page2_completed"
		}, r);
		AddEvent(m, "12_ho_event_crown", new List<string>
		{
			"12_ho_story_page2_completed"
		}, r);
		AddAutoEvent(m, "12_ho_story_page3_completed", new List<string>
		{
			"12_ho_event_staff",
			"12_ho_event_crown"
		}, r);
		AddEvent(m, "12_ho_event_lightning", new List<string>
		{
			"12_ho_story_page3_completed"
		}, r);
		AddEvent(m, "12_ho_event_flowers", new List<string>
		{
			"12_ho_story_page3_completed"
		}, r);
		AddAutoEvent(m, "12_ho_story_page4_completed", new List<string>
		{
			"12_ho_event_lightning",
			"12_ho_event_flowers"
		}, r);
		AddEvent(m, "12_ho_event_time", new List<string>
		{
			"12_ho_story_page4_completed"
		}, r);
		AddEvent(m, "12_ho_event_raven", new List<string>
		{
			"12_ho_story_page4_completed"
		}, r);
		AddAutoEvent(m, "12_ho_story_page5_completed", new List<string>
		{
			"12_ho_event_time",
			"12_ho_event_raven"
		}, r);
		AddEvent(m, "12_ho_event_edler", new List<string>
		{
			"12_ho_story_page5_completed"
		}, r);
		AddEvent(m, "12_ho_event_sword", new List<string>
		{
			"12_ho_story_page5_completed"
		}, r);
		AddAutoEvent(m, "12_ho_story_page6_completed", new List<string>
		{
			"12_ho_event_edler",
			"12_ho_event_sword"
		}, r);
		// Finds 11_gear with "3" after page 6 is completed.
		AddToolFindEvent(m, "12p_tool_find_12_gear", new List<string>
		{
			"12_ho_story_page6_completed"
		}, r, "11_gear", "3");
		// Depends only on 12_apply_ho_glass_shard, not on any page, so it is reachable as soon as
		// the shard is applied.
		AddCollectionEvent(m, "12ho_collect_moon_1", new List<string>
		{
			"12_apply_ho_glass_shard"
		}, r);
	}

	/// <summary>
	/// A second picture scene, paged in the same way but needing no tool to start.
	/// </summary>
	public static void ManualLoader_12_picture_ho_2(EventManager m)
	{
		string r = "12_picture_ho_2";
		// No event in this document lists 12_ho2_start as a dependency.
		AddEvent(m, "12_ho2_start", null, r);
		// The two page 1 events are registered with null and so depend on no other event.
		AddEvent(m, "12_ho_event_lost_spire", null, r);
		AddEvent(m, "12_ho_event_chained", null, r);
		AddAutoEvent(m, "12_ho_2_story_page1_completed", new List<string>
		{
			"12_ho_event_lost_spire",
			"12_ho_event_chained"
		}, r);
		AddEvent(m, "12_ho_event_death", new List<string>
		{
			"12_ho_2_story_page1_completed"
		}, r);
		AddEvent(m, "12_ho_event_graves", new List<string>
		{
			"12_ho_2_story_page1_completed"
		}, r);
		AddAutoEvent(m, "12_ho_2_story_page2_completed", new List<string>
		{
			"12_ho_event_death",
			"12_ho_event_graves"
		}, r);
		AddEvent(m, "12_ho_event_ice", new List<string>
		{
			"12_ho_2_story_page2_completed"
		}, r);
		AddEvent(m, "12_ho_event_luck", new List<string>
		{
			"12_ho_2_story_page2_completed"
		}, r);
		AddAutoEvent(m, "12_ho_2_story_page3_completed", new List<string>
		{
			"12_ho_event_ice",
			"12_ho_event_luck"
		}, r);
		AddEvent(m, "12_ho_event_banners", new List<string>
		{
			"12_ho_2_story_page3_completed"
		}, r);
		AddEvent(m, "12_ho_event_army", new List<string>
		{
			"12_ho_2_story_page3_completed"
		}, r);
		AddAutoEvent(m, "12_ho_2_story_page4_completed", new List<string>
		{
			"12_ho_event_banners",
			"12_ho_event_army"
		}, r);
		AddEvent(m, "12_ho_event_dragons", new List<string>
		{
			"12_ho_2_story_page4_completed"
		}, r);
		AddEvent(m, "12_ho_event_sarcophagus", new List<string>
		{
			"12_ho_2_story_page4_completed"
		}, r);
		AddAutoEvent(m, "12_ho_2_story_page5_completed", new List<string>
		{
			"12_ho_event_dragons",
			"12_ho_event_sarcophagus"
		}, r);
		AddEvent(m, "12_ho_event_books", new List<string>
		{
			"12_ho_2_story_page5_completed"
		}, r);
		// Unlike the paired pages, 12_ho_event_isa depends directly on 12_ho_event_books, and no
		// page 6 auto event is registered here.
		AddEvent(m, "12_ho_event_isa", new List<string>
		{
			"12_ho_event_books"
		}, r);
		AddToolFindEvent(m, "12p_tool_find_fire", new List<string>
		{
			"12_ho_event_isa"
		}, r, "12_fire", string.Empty);
		// Registered with null, so this collection event depends on no other event.
		AddCollectionEvent(m, "12ho_collect_moon_2", null, r);
	}
}
