/*
 * Registers the event records for the 01_scene, 02_HO and 02_MG scene containers with an
 * EventManager. Each loader builds an EventRecord with an id, a scene container and a parents_list
 * of other record ids. It turns the record into an event through one of the Create*Event factories
 * and passes that event to m.AddEvent. Records name their parents only by id string, so a record
 * can name a parent that is added later in the same method. 01_scene also registers a
 * SwitchGroupController over two of its records.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GameLogic;

public static partial class ManualEventDB
{
	/// <summary>
	/// Adds find and apply events for three tools. The find events hang off ActiveObjectRecord_3,
	/// show_button waits on all three apply records, and two rollbackable active-object events are
	/// joined in a switch group.
	/// </summary>
	public static void ManualLoader_01_scene(EventManager m)
	{
		// The parent ActiveObjectRecord_3 is named here by id but is only added further down in
		// this method, so renaming it means editing every parents_list that holds the old id.
		var toolFindRecord_4 = new EventRecord { id = "ToolFindRecord_4", sceneContainer = "01_scene", parents_list = new List<string>(){"ActiveObjectRecord_3"}, toolName = "01_perfume" };
		m.AddEvent(toolFindRecord_4.CreateToolFindEvent());
		
		var toolFindRecord_5 = new EventRecord { id = "ToolFindRecord_5", sceneContainer = "01_scene", parents_list = new List<string>(){"ActiveObjectRecord_3"}, toolName = "02_nest" };
		m.AddEvent(toolFindRecord_5.CreateToolFindEvent());
		
		var toolFindRecord_6 = new EventRecord { id = "ToolFindRecord_6", sceneContainer = "01_scene", parents_list = new List<string>(){"ActiveObjectRecord_3"}, toolName = "02_wine" };
		m.AddEvent(toolFindRecord_6.CreateToolFindEvent());
		
		// The apply records reuse the toolName strings of the find records above, so 01_perfume,
		// 02_nest and 02_wine each get one find event and one apply event; the apply records list
		// no parents of their own.
		var toolApplyRecord_3 = new EventRecord { id = "ToolApplyRecord_3", sceneContainer = "01_scene", parents_list = new List<string>(){}, toolName = "01_perfume" };
		m.AddEvent(toolApplyRecord_3.CreateToolApplyEvent());
		
		var toolApplyRecord_4 = new EventRecord { id = "ToolApplyRecord_4", sceneContainer = "01_scene", parents_list = new List<string>(){}, toolName = "02_nest" };
		m.AddEvent(toolApplyRecord_4.CreateToolApplyEvent());
		
		var toolApplyRecord_5 = new EventRecord { id = "ToolApplyRecord_5", sceneContainer = "01_scene", parents_list = new List<string>(){}, toolName = "02_wine" };
		m.AddEvent(toolApplyRecord_5.CreateToolApplyEvent());
		
		var activeObjectRecord_3 = new EventRecord { id = "ActiveObjectRecord_3", sceneContainer = "01_scene", parents_list = new List<string>(){} };
		// The factory result is kept in a typed local because IsRollbackable has to be set on the
		// event object before it goes to AddEvent; the EventRecord has no such field here.
		ActiveObjectEvent activeObjectRecord_3_ActiveObjectEvent = activeObjectRecord_3.CreateActiveObjectEvent();
		activeObjectRecord_3_ActiveObjectEvent.IsRollbackable = true;
		m.AddEvent(activeObjectRecord_3_ActiveObjectEvent);
		
		// Lists all three apply records, so if one id is removed or misspelled here, show_button
		// no longer waits on that tool's apply.
		var show_button = new EventRecord { id = "show_button", sceneContainer = "01_scene", parents_list = new List<string>(){"ToolApplyRecord_3", "ToolApplyRecord_4", "ToolApplyRecord_5"} };
		m.AddEvent(show_button.CreateAutoEvent());
		
		var _01_Link_Tutorial_Event = new EventRecord { id = "01_Link_Tutorial_Event", sceneContainer = "01_scene", parents_list = new List<string>(){"show_button"} };
		m.AddEvent(_01_Link_Tutorial_Event.CreateActiveObjectEvent());
		
		// Depends only on ToolApplyRecord_5 (02_wine), unlike show_button, which needs all three
		// apply records.
		var _01_sceneToolFind_Shell = new EventRecord { id = "01_sceneToolFind_Shell", sceneContainer = "01_scene", parents_list = new List<string>(){"ToolApplyRecord_5"}, toolName = "01_shell" };
		m.AddEvent(_01_sceneToolFind_Shell.CreateToolFindEvent());
		
		var _01_scene_switch_event = new EventRecord { id = "01_scene_switch_event", sceneContainer = "01_scene", parents_list = new List<string>(){} };
		ActiveObjectEvent _01_scene_switch_event_ActiveObjectEvent = _01_scene_switch_event.CreateActiveObjectEvent();
		_01_scene_switch_event_ActiveObjectEvent.IsRollbackable = true;
		m.AddEvent(_01_scene_switch_event_ActiveObjectEvent);
		
		var _01s_active_object_dragObjectEvent = new EventRecord { id = "01s_active_object_dragObjectEvent", sceneContainer = "01_scene", parents_list = new List<string>(){"ActiveObjectRecord_3"} };
		m.AddEvent(_01s_active_object_dragObjectEvent.CreateActiveObjectEvent());
		
		// Groups the two rollbackable active-object events by id; the second argument repeats
		// 01_scene_switch_event, one of the two grouped ids.
		m.CustomControllers.Add(new SwitchGroupController(new string[]{"ActiveObjectRecord_3", "01_scene_switch_event"}, "01_scene_switch_event"));
	}
	/// <summary>
	/// Builds the task tree of the 02_HO scene. 02_HOHOSetRecord_1 has no parents and is the parent
	/// of every task except test_ho_task6, which hangs off test_ho_task5. Auto events then collect
	/// groups of tasks.
	/// </summary>
	public static void ManualLoader_02_HO(EventManager m)
	{
		// test_ho_task6 already has test_ho_task5 as its parent, so this page waits on a chain of
		// two tasks, not on two separate ones.
		var _01_test_story_ho_page1_completed = new EventRecord { id = "01_test_story_ho_page1_completed", sceneContainer = "02_HO", parents_list = new List<string>(){"test_ho_task5", "test_ho_task6"} };
		m.AddEvent(_01_test_story_ho_page1_completed.CreateAutoEvent());
		
		var _01_test_story_ho_page2_completed = new EventRecord { id = "01_test_story_ho_page2_completed", sceneContainer = "02_HO", parents_list = new List<string>(){"test_ho_task1", "test_ho_task2", "test_ho_task7"} };
		m.AddEvent(_01_test_story_ho_page2_completed.CreateAutoEvent());
		
		var _02_HOHOSetRecord_1 = new EventRecord { id = "02_HOHOSetRecord_1", sceneContainer = "02_HO", parents_list = new List<string>(){} };
		m.AddEvent(_02_HOHOSetRecord_1.CreateAutoEvent());
		
		// Lists all twelve task ids from test_ho_task1 to test_ho_task12; a task added to the
		// scene has to be appended here as well.
		var test_2ho_completed = new EventRecord { id = "test_2ho_completed", sceneContainer = "02_HO", parents_list = new List<string>(){"test_ho_task1", "test_ho_task2", "test_ho_task3", "test_ho_task4", "test_ho_task5", "test_ho_task6", "test_ho_task7", "test_ho_task8", "test_ho_task9", "test_ho_task10", "test_ho_task11", "test_ho_task12"} };
		m.AddEvent(test_2ho_completed.CreateAutoEvent());
		
		
		var test_ho_task1 = new EventRecord { id = "test_ho_task1", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task1.CreateEvent());
		
		var test_ho_task2 = new EventRecord { id = "test_ho_task2", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task2.CreateEvent());
		
		var test_ho_task3 = new EventRecord { id = "test_ho_task3", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task3.CreateEvent());
		
		var test_ho_task4 = new EventRecord { id = "test_ho_task4", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task4.CreateEvent());
		
		var test_ho_task5 = new EventRecord { id = "test_ho_task5", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task5.CreateEvent());
		
		// The only task whose parent is another task and not the set record 02_HOHOSetRecord_1.
		var test_ho_task6 = new EventRecord { id = "test_ho_task6", sceneContainer = "02_HO", parents_list = new List<string>(){"test_ho_task5"} };
		m.AddEvent(test_ho_task6.CreateEvent());
		
		var test_ho_task7 = new EventRecord { id = "test_ho_task7", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task7.CreateEvent());
		
		var test_ho_task8 = new EventRecord { id = "test_ho_task8", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task8.CreateEvent());
		
		var test_ho_task9 = new EventRecord { id = "test_ho_task9", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task9.CreateEvent());
		
		var test_ho_task10 = new EventRecord { id = "test_ho_task10", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task10.CreateEvent());
		
		var test_ho_task11 = new EventRecord { id = "test_ho_task11", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task11.CreateEvent());
		
		var test_ho_task12 = new EventRecord { id = "test_ho_task12", sceneContainer = "02_HO", parents_list = new List<string>(){"02_HOHOSetRecord_1"} };
		m.AddEvent(test_ho_task12.CreateEvent());
		
		
		// The 20_sextant find event is chained after the full-completion record, so it depends on
		// all twelve tasks.
		var _02_HO_find_tool_after = new EventRecord { id = "02_HO_find_tool_after", sceneContainer = "02_HO", parents_list = new List<string>(){"test_2ho_completed"}, toolName = "20_sextant" };
		m.AddEvent(_02_HO_find_tool_after.CreateToolFindEvent());
		
	}
	
	/// <summary>
	/// Registers four 02_MG records. 02_MG_Open_Picture is the only one with a parent,
	/// 02_Minigame_Swapper.
	/// </summary>
	public static void ManualLoader_02_MG(EventManager m)
	{
		var _02_Minigame_Swapper = new EventRecord { id = "02_Minigame_Swapper", sceneContainer = "02_MG", parents_list = new List<string>(){} };
		m.AddEvent(_02_Minigame_Swapper.CreateEvent());
		
		var _02_MG_Open_Picture = new EventRecord { id = "02_MG_Open_Picture", sceneContainer = "02_MG", parents_list = new List<string>(){"02_Minigame_Swapper"} };
		m.AddEvent(_02_MG_Open_Picture.CreateAutoEvent());
		
		// An active-object event with no parents and no IsRollbackable setting, unlike the two in
		// 01_scene.
		var _02_tutorial_skip_event = new EventRecord { id = "02_tutorial_skip_event", sceneContainer = "02_MG", parents_list = new List<string>(){} };
		m.AddEvent(_02_tutorial_skip_event.CreateActiveObjectEvent());
		
		var _02_MG_BIRDS_MD = new EventRecord { id = "02_MG_BIRDS_MD", sceneContainer = "02_MG", parents_list = new List<string>(){} };
		m.AddEvent(_02_MG_BIRDS_MD.CreateEvent());
		
	}
	
}
