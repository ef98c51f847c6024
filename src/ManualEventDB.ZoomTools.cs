/*
 * Builds the step graph for a series of tool zooms on the given GameLogic.EventManager, one block
 * per zoom name. Each call passes an event id, a list of the event ids it follows (null when it
 * has none), and the current zoomName; tool apply calls add an item id, and tool find calls add an
 * item id plus one more string. Steps link only by exact string match, so chains, parallel steps
 * and joins come entirely from these lists. Every block ends with a tool apply of a "_zt" item
 * that follows that block's last find step or steps. Item ids also cross blocks: "03_oil" is found
 * in the tube block and applied in the saw block.
 */
using System.Collections.Generic;

public static partial class ManualEventDB
{
    /// <summary>
    /// Passes m unchanged to every helper call and returns nothing; the only local state is
    /// zoomName, which each block reassigns before its own calls.
    /// </summary>
    public static void ManualLoader_Zoom_Tools(GameLogic.EventManager m)
    {
        // Every call below reads zoomName at the moment it runs, so a block's reassignment must
        // come before that block's calls, or its steps are registered under the previous zoom.
        string zoomName = "tool_03_tube";

        // 1. Apply Lightning
        AddToolApplyEvent(m, "03_apply_lightning",
            null, zoomName, "04_lightning");

        // 2. Find Oil
        AddToolFindEvent(m, "03_find_oil",
            new System.Collections.Generic.List<string> { "03_apply_lightning" },
            zoomName, "03_oil", string.Empty);

        // 3. Open Flynote
        AddAOEvent(m, "04_open_flynote", new System.Collections.Generic.List<string> { "03_find_oil" }, zoomName);

        // 4. Find Ruby Eye
        AddToolFindEvent(m, "03_find_ruby_eye",
            new System.Collections.Generic.List<string> { "04_open_flynote" },
            zoomName, "03_ruby_eye", string.Empty);

        // 5. Close Flynote
        AddAOEvent(m, "04_close_flynote", new System.Collections.Generic.List<string> { "03_find_ruby_eye" }, zoomName);

        // 6. Auto Apply 03_tube_zt
        AddToolApplyEvent(m, "03_auto_apply_03_tube",
            new System.Collections.Generic.List<string> { "04_close_flynote" },
            zoomName, "03_tube_zt");

        // ----------------------------------------------------

        zoomName = "tool_03_human_heart";

        // Interactive
        AddEvent(m, "03_human_heart_interactive",
            null, zoomName);

        // Find Human Heart
        AddToolFindEvent(m, "03_find_human_heart",
            new System.Collections.Generic.List<string> { "03_human_heart_interactive" },
            zoomName, "03_human_heart", string.Empty);

        // Auto Apply 03_human_heart_zt
        AddToolApplyEvent(m, "03_auto_apply_03_human_heart",
            new System.Collections.Generic.List<string> { "03_find_human_heart" },
            zoomName, "03_human_heart_zt");

        // ----------------------------------------------------

        zoomName = "tool_04_bamboo";

        // Part 1
        AddEvent(m, "04_drag_rod_4",
            null, zoomName);

        // Part 2
        AddEvent(m, "04_drag_rod_7",
            new System.Collections.Generic.List<string> { "04_drag_rod_4" },
            zoomName);

        // Part 3    
        AddEvent(m, "04_drag_rod_8",
            new System.Collections.Generic.List<string> { "04_drag_rod_7" },
            zoomName);

        // Part 4
        AddEvent(m, "04_drag_rod_2",
            new System.Collections.Generic.List<string> { "04_drag_rod_8" },
            zoomName);

        // Part 5
        AddEvent(m, "04_drag_rod_1",
            new System.Collections.Generic.List<string> { "04_drag_rod_2" },
            zoomName);

        // Part 6
        AddEvent(m, "04_drag_rod_3",
            new System.Collections.Generic.List<string> { "04_drag_rod_1" },
            zoomName);

        // Part 7
        AddEvent(m, "04_drag_rod_5",
            new System.Collections.Generic.List<string> { "04_drag_rod_3" },
            zoomName);

        // Part 8
        AddEvent(m, "04_drag_rod_6",
            new System.Collections.Generic.List<string> { "04_drag_rod_5" },
            zoomName);

        // This apply has a null list, so it is a second root beside the rod drags above, which
        // form one chain in the order 4, 7, 8, 2, 1, 3, 5, 6 rather than by part number.
        AddToolApplyEvent(m, "04_add_line_to_rod",
            null, zoomName, "04_fishing_line");

        // Join point: it lists the last drag (rod_6) and the line apply, so it comes after both
        // branches; dropping either id here would let the rest of the block go ahead without that
        // branch.
        AddAutoEvent(m, "04_hide_fishing_rod_light",
            new System.Collections.Generic.List<string> { "04_drag_rod_6", "04_add_line_to_rod" }, zoomName);

        // Lists only the join event, so the rod drags and the line apply reach this find through
        // it rather than directly.
        AddToolFindEvent(m, "04_find_fishing_rod",
            new System.Collections.Generic.List<string> { "04_hide_fishing_rod_light" },
            zoomName, "04_fishing_rod", string.Empty);

        // Closing step of the bamboo block: applies "04_bamboo_zt" once the fishing rod find is
        // done.
        AddToolApplyEvent(m, "04_auto_apply_04_bamboo",
            new System.Collections.Generic.List<string> { "04_find_fishing_rod" },
            zoomName, "04_bamboo_zt");

        // ----------------------------------------------------

        zoomName = "tool_05_broken_staff";

        // Root of the broken staff block; from here the block is a strict three-step chain of
        // apply, find and closing apply.
        AddToolApplyEvent(m, "05_apply_blue_crystals",
            null, zoomName, "05_blue_crystals");

        // Follows only the crystal apply, so finding the staff can come no earlier than that step.
        AddToolFindEvent(m, "05_find_staff",
            new System.Collections.Generic.List<string> { "05_apply_blue_crystals" },
            zoomName, "05_staff", string.Empty);

        // Closes the staff block with "05_broken_staff_zt", following the staff find.
        AddToolApplyEvent(m, "05_auto_apply_05_broken_staff",
            new System.Collections.Generic.List<string> { "05_find_staff" },
            zoomName, "05_broken_staff_zt");

        // ----------------------------------------------------

        zoomName = "tool_05_cube";
        // First of two roots in the cube block, both with null lists, so the crown and the ruby
        // eye can be applied in either order.
        AddToolApplyEvent(m, "05_apply_crown",
            null, zoomName, "05_crown");

        // "03_ruby_eye" is the same item id the tube block's find step passes, so this block
        // applies an item found there.
        AddToolApplyEvent(m, "05_apply_ruby_eye",
            null, zoomName, "03_ruby_eye");

        // Lists both roots, so the special key find comes after the crown and the ruby eye in
        // whatever order they were done.
        AddToolFindEvent(m, "05_find_special_key",
            new System.Collections.Generic.List<string> { "05_apply_crown", "05_apply_ruby_eye" },
            zoomName, "05_special_key", string.Empty);

        // Applies "06_list" after the key find; every star click below lists only this step.
        AddToolApplyEvent(m, "05_apply_list",
            new System.Collections.Generic.List<string> { "05_find_special_key" },
            zoomName, "06_list");

        // Click Stars.
        AddAOEvent(m, "05_click_star_1", new List<string> { "05_apply_list" }, zoomName);
        // Like star 1, each star click lists only 05_apply_list, so the five clicks are siblings
        // with no order among themselves.
        AddAOEvent(m, "05_click_star_2", new List<string> { "05_apply_list" }, zoomName);
        AddAOEvent(m, "05_click_star_3", new List<string> { "05_apply_list" }, zoomName);
        AddAOEvent(m, "05_click_star_4", new List<string> { "05_apply_list" }, zoomName);
        // Last of the five sibling clicks; adding a sixth would also need its id in the melody
        // find's list to be required.
        AddAOEvent(m, "05_click_star_5", new List<string> { "05_apply_list" }, zoomName);
        // Joins all five star clicks; a star id left out of this list would stop being a
        // predecessor of the melody find.
        AddToolFindEvent(m, "05_find_melody",
            new System.Collections.Generic.List<string> { "05_click_star_1", "05_click_star_2", "05_click_star_3", "05_click_star_4", "05_click_star_5" },
            zoomName, "05_melody", string.Empty);

        // From the melody find on, the cube block is one straight chain: pattern part, pattern
        // step, tree heart, puzzle piece, crystal, castle find, closing apply.
        AddToolApplyEvent(m, "05_apply_pattern_part",
            new System.Collections.Generic.List<string> { "05_find_melody" },
            zoomName, "08_pattern_part");

        // Plain event between the pattern part apply and the tree heart find; it lists only the
        // apply.
        AddEvent(m, "05_pattern_interactive",
            new System.Collections.Generic.List<string> { "05_apply_pattern_part" }, zoomName);

        // "05_tree_heart" is the item id the tree symbol block applies at its root, so that block
        // depends on this find by string.
        AddToolFindEvent(m, "05_find_tree_heart",
            new System.Collections.Generic.List<string> { "05_pattern_interactive" },
            zoomName, "05_tree_heart", string.Empty);

        // Applies "10_puzzle_piece" after the tree heart find; the next find lists only this step.
        AddToolApplyEvent(m, "05_apply_puzzle_piece",
            new System.Collections.Generic.List<string> { "05_find_tree_heart" },
            zoomName, "10_puzzle_piece");

        // Crystal find, following only the puzzle piece apply.
        AddToolFindEvent(m, "05_find_crystal",
            new System.Collections.Generic.List<string> { "05_apply_puzzle_piece" },
            zoomName, "05_crystall", string.Empty);

        // Passes "05_castle_zt", the same item id the castle block's closing apply names, so a
        // find in this block hands over the item that block finishes with.
        AddToolFindEvent(m, "05_find_castle_zt",
            new System.Collections.Generic.List<string> { "05_find_crystal" },
            zoomName, "05_castle_zt", string.Empty);

        // Closes the cube block with "05_cube_zt" after the castle item find.
        AddToolApplyEvent(m, "05_auto_apply_05_cube_zt",
            new System.Collections.Generic.List<string> { "05_find_castle_zt" },
            zoomName, "05_cube_zt");

        // ----------------------------------------------------

        zoomName = "tool_05_castle";
        // Root of the castle block, applying "13_gate_sign" with no predecessor.
        AddToolApplyEvent(m, "05_apply_gate_sign",
            null, zoomName, "13_gate_sign");
        // Big gem find follows the gate sign apply; all seven sapphire clicks list only this find.
        AddToolFindEvent(m, "05_find_big_gem",
            new System.Collections.Generic.List<string> { "05_apply_gate_sign" },
            zoomName, "05_big_gem", string.Empty);

        // Each sapphire click is a tool apply of the same item "22_list" with the same single
        // predecessor; only the event ids differ, which lets the join below count them separately.
        // "22_list" is the item the new mirror block finds at its root.
        AddToolApplyEvent(m, "05_click_saphire_1", new List<string> { "05_find_big_gem" }, zoomName, "22_list");
        AddToolApplyEvent(m, "05_click_saphire_2", new List<string> { "05_find_big_gem" }, zoomName, "22_list");
        AddToolApplyEvent(m, "05_click_saphire_3", new List<string> { "05_find_big_gem" }, zoomName, "22_list");
        AddToolApplyEvent(m, "05_click_saphire_4", new List<string> { "05_find_big_gem" }, zoomName, "22_list");
        AddToolApplyEvent(m, "05_click_saphire_5", new List<string> { "05_find_big_gem" }, zoomName, "22_list");
        AddToolApplyEvent(m, "05_click_saphire_6", new List<string> { "05_find_big_gem" }, zoomName, "22_list");
        // Seventh and last sapphire click; the join below names all seven ids, 1 through 7.
        AddToolApplyEvent(m, "05_click_saphire_7", new List<string> { "05_find_big_gem" }, zoomName, "22_list");
        // After 7 clicks
        AddAutoEvent(m, "05_saphire_interactive_complete",
            new List<string> { "05_click_saphire_1", "05_click_saphire_2", "05_click_saphire_3",
                                "05_click_saphire_4", "05_click_saphire_5", "05_click_saphire_6",
                                "05_click_saphire_7"
            }, zoomName);

        // Follows only the sapphire join. "05_gems" is the item the new mirror block applies, so
        // the castle and new mirror blocks each use an item the other finds.
        AddToolFindEvent(m, "05_find_gems",
            new System.Collections.Generic.List<string> { "05_saphire_interactive_complete" },
            zoomName, "05_gems", string.Empty);

        // Closes the castle block with "05_castle_zt", the item id found in the cube block.
        AddToolApplyEvent(m, "05_auto_apply_05_castle_zt",
            new System.Collections.Generic.List<string> { "05_find_gems" },
            zoomName, "05_castle_zt");

        // ----------------------------------------------------

        zoomName = "tool_06_star";
        // Root of the star block; the block is a strict chain of three steps.
        AddToolApplyEvent(m, "06_apply_star_half",
            null, zoomName, "06_star_half");

        // Star find, following only the star half apply.
        AddToolFindEvent(m, "06_find_star",
            new System.Collections.Generic.List<string> { "06_apply_star_half" },
            zoomName, "06_star", string.Empty);

        // Closes the star block with "06_star_zt" after the star find.
        AddToolApplyEvent(m, "06_auto_apply_06_star_zt",
            new System.Collections.Generic.List<string> { "06_find_star" },
            zoomName, "06_star_zt");

        // ----------------------------------------------------

        zoomName = "tool_07_octopus";
        // Root of the octopus block; all eight tentacle drags list only this apply.
        AddToolApplyEvent(m, "07_apply_octopus_legs",
            null, zoomName, "07_octopus_legs");

        // Drag 8 tentacles
        AddEvent(m, "07_drag_tentacle_1",
            new List<string> { "07_apply_octopus_legs" }, zoomName);
        // As with tentacle 1, each drag lists only the legs apply, so the eight drags have no
        // order among themselves.
        AddEvent(m, "07_drag_tentacle_2",
            new List<string> { "07_apply_octopus_legs" }, zoomName);
        AddEvent(m, "07_drag_tentacle_3",
            new List<string> { "07_apply_octopus_legs" }, zoomName);
        AddEvent(m, "07_drag_tentacle_4",
            new List<string> { "07_apply_octopus_legs" }, zoomName);
        AddEvent(m, "07_drag_tentacle_5",
            new List<string> { "07_apply_octopus_legs" }, zoomName);
        AddEvent(m, "07_drag_tentacle_6",
            new List<string> { "07_apply_octopus_legs" }, zoomName);
        AddEvent(m, "07_drag_tentacle_7",
            new List<string> { "07_apply_octopus_legs" }, zoomName);
        // Eighth drag; the octopus find below lists all eight ids.
        AddEvent(m, "07_drag_tentacle_8",
            new List<string> { "07_apply_octopus_legs" }, zoomName);

        // Joins the eight tentacle drags; leaving an id out would drop that drag as a predecessor.
        AddToolFindEvent(m, "07_find_octopus",
            new System.Collections.Generic.List<string> {   "07_drag_tentacle_1", "07_drag_tentacle_2",
                                                            "07_drag_tentacle_3", "07_drag_tentacle_4",
                                                            "07_drag_tentacle_5", "07_drag_tentacle_6",
                                                            "07_drag_tentacle_7", "07_drag_tentacle_8"},
            zoomName, "07_octopus", string.Empty);

        // Closes the octopus block with "07_octopus_zt" after the find.
        AddToolApplyEvent(m, "07_auto_apply_07_octopus_zt",
            new System.Collections.Generic.List<string> {"07_find_octopus"},
            zoomName, "07_octopus_zt");
        // ----------------------------------------------------

        zoomName = "tool_08_squirrel";

        // Squirrel parts refer to parts registered further down, so the call order here is not the
        // step order. Traced through the lists: part_11 has null, 10 follows 11, 5 follows 10, 2
        // follows 5 and 1 follows 2, giving the chain 11, 10, 5, 2, 1.
        AddEvent(m, "08_drag_squirrel_part_1", new List<string> { "08_drag_squirrel_part_2" }, zoomName);
        AddEvent(m, "08_drag_squirrel_part_2", new List<string> { "08_drag_squirrel_part_5" }, zoomName);
        // Part 3 hangs directly off part_13, the second root, which has a null list.
        AddEvent(m, "08_drag_squirrel_part_3", new List<string> { "08_drag_squirrel_part_13" }, zoomName);
        // Parts 4, 5 and 9 all follow part_10, so the tree branches three ways after it.
        AddEvent(m, "08_drag_squirrel_part_4", new List<string> { "08_drag_squirrel_part_10" }, zoomName);
        AddEvent(m, "08_drag_squirrel_part_5", new List<string> { "08_drag_squirrel_part_10" }, zoomName);
        // Part 6 follows part 7, which follows part_13, giving the chain 13, 7, 6.
        AddEvent(m, "08_drag_squirrel_part_6", new List<string> { "08_drag_squirrel_part_7" }, zoomName);
        AddEvent(m, "08_drag_squirrel_part_7", new List<string> { "08_drag_squirrel_part_13" }, zoomName);
        // Part 8 follows part 9, which follows part_10, giving 11, 10, 9, 8.
        AddEvent(m, "08_drag_squirrel_part_8", new List<string> { "08_drag_squirrel_part_9" }, zoomName);
        AddEvent(m, "08_drag_squirrel_part_9", new List<string> { "08_drag_squirrel_part_10" }, zoomName);
        AddEvent(m, "08_drag_squirrel_part_10", new List<string> { "08_drag_squirrel_part_11" }, zoomName);
        // Parts 11 and 13 are the only parts with null lists, so they are the two roots of the
        // squirrel tree.
        AddEvent(m, "08_drag_squirrel_part_11", null, zoomName);
        AddEvent(m, "08_drag_squirrel_part_13", null, zoomName);
        // Part 14 follows part_16, which follows part_13, and part 15 follows 14, giving the chain
        // 13, 16, 14, 15.
        AddEvent(m, "08_drag_squirrel_part_14", new List<string> { "08_drag_squirrel_part_16" }, zoomName);
        AddEvent(m, "08_drag_squirrel_part_15", new List<string> { "08_drag_squirrel_part_14" }, zoomName);
        // Part 16 links the 14 and 15 branch to root 13.
        AddEvent(m, "08_drag_squirrel_part_16", new List<string> { "08_drag_squirrel_part_13" }, zoomName);


        // Lists all fifteen part ids, roots and inner parts as well as leaves; the inner ones
        // already lie upstream of the leaves through the chains above.
        AddToolFindEvent(m, "08_find_squirrel",
            new System.Collections.Generic.List<string> {   "08_drag_squirrel_part_1", "08_drag_squirrel_part_2",
                                                                "08_drag_squirrel_part_3", "08_drag_squirrel_part_4",
                                                                "08_drag_squirrel_part_5", "08_drag_squirrel_part_6",
                                                                "08_drag_squirrel_part_7", "08_drag_squirrel_part_8",
                                                                "08_drag_squirrel_part_9", "08_drag_squirrel_part_10",
                                                                "08_drag_squirrel_part_11", "08_drag_squirrel_part_13",
                                                                "08_drag_squirrel_part_14", "08_drag_squirrel_part_15",
                                                                "08_drag_squirrel_part_16"},
            zoomName, "08_squirrel", string.Empty);

        // Closes the squirrel block with "08_squirrel_zt" after the find.
        AddToolApplyEvent(m, "08_auto_apply_08_squirrel_zt",
            new System.Collections.Generic.List<string> { "08_find_squirrel" },
            zoomName, "08_squirrel_zt");

        // ----------------------------------------------------

        zoomName = "tool_08_tree_symbol";
        // Root apply of "05_tree_heart", the item id passed by the cube block's tree heart find.
        AddToolApplyEvent(m, "08_apply_tree_heart",
            null, zoomName, "05_tree_heart");

        // Tree symbol find, following only the tree heart apply.
        AddToolFindEvent(m, "08_find_tree_symbol",
            new System.Collections.Generic.List<string> { "08_apply_tree_heart" },
            zoomName, "08_tree_symbol", string.Empty);

        // Closes the tree symbol block with "08_tree_symbol_zt".
        AddToolApplyEvent(m, "08_auto_apply_08_tree_symbol_zt",
            new System.Collections.Generic.List<string> { "08_find_tree_symbol" },
            zoomName, "08_tree_symbol_zt");

        // ----------------------------------------------------

        zoomName = "tool_09_saw";
        // Root apply of "03_oil", the item id found in the tube block.
        AddToolApplyEvent(m, "09_apply_oil",
            null, zoomName, "03_oil");

        // The empty oiler and saw finds both follow the oil apply; only the saw find is listed by
        // the closing apply, so this find is a leaf in this method.
        AddToolFindEvent(m, "09_find_empty_oiler",
            new System.Collections.Generic.List<string> { "09_apply_oil" },
            zoomName, "09_empty_oiler", string.Empty);

        // Sibling of the empty oiler find, with the same single predecessor.
        AddToolFindEvent(m, "09_find_saw",
            new System.Collections.Generic.List<string> { "09_apply_oil" },
            zoomName, "09_saw", string.Empty);

        // Closes the saw block; it lists only 09_find_saw.
        AddToolApplyEvent(m, "09_auto_apply_09_saw_zt",
            new System.Collections.Generic.List<string> { "09_find_saw" },
            zoomName, "09_saw_zt");

        // ----------------------------------------------------

        zoomName = "tool_09_cup";
        // This block starts with a find that has a null list, so the bird crown can be found
        // before or after the handkerchief apply.
        AddToolFindEvent(m, "09_find_bird_crown",
            null, zoomName, "08_bird_crown", string.Empty);

        // Second root of the cup block, also with no predecessor.
        AddToolApplyEvent(m, "09_apply_handkerchief",
            null, zoomName, "09_handkerchief");

        // Lists both roots, so the cup find follows the handkerchief apply and the bird crown
        // find.
        AddToolFindEvent(m, "09_find_cup",
            new System.Collections.Generic.List<string> { "09_apply_handkerchief", "09_find_bird_crown" },
            zoomName, "09_cup", string.Empty);

        // Closes the cup block with "09_cup_zt".
        AddToolApplyEvent(m, "09_auto_apply_09_cup_zt",
            new System.Collections.Generic.List<string> { "09_find_cup" },
            zoomName, "09_cup_zt");

        // ----------------------------------------------------

        zoomName = "tool_09_solution";
        // Root find with no predecessor; its item id is "09_scoop_handle".
        AddToolFindEvent(m, "09_find_shovel_stick",
            null, zoomName, "09_scoop_handle", string.Empty);

        // Applies "08_solution_part" after the root find.
        AddToolApplyEvent(m, "09_apply_solution_part",
            new System.Collections.Generic.List<string> { "09_find_shovel_stick" },
            zoomName, "08_solution_part");

        // Solution find, following only the solution part apply.
        AddToolFindEvent(m, "09_find_solution",
            new System.Collections.Generic.List<string> { "09_apply_solution_part" },
            zoomName, "09_solution", string.Empty);

        // Closes the solution block with "09_solution_zt".
        AddToolApplyEvent(m, "09_auto_apply_solution_zt",
            new System.Collections.Generic.List<string> { "09_find_solution" },
            zoomName, "09_solution_zt");

        // ----------------------------------------------------

        zoomName = "tool_11_net";
        // Root apply of "10_net"; the block is a strict three-step chain.
        AddToolApplyEvent(m, "11_apply_net",
            null, zoomName, "10_net");

        // The find passes item "10_scoop_net" and follows only the net apply.
        AddToolFindEvent(m, "11_find_scoopnet",
            new System.Collections.Generic.List<string> { "11_apply_net" },
            zoomName, "10_scoop_net", string.Empty);

        // Closes the net block with "11_net_zt".
        AddToolApplyEvent(m, "11_auto_apply_net_zt",
            new System.Collections.Generic.List<string> { "11_find_scoopnet" },
            zoomName, "11_net_zt");

        // ----------------------------------------------------

        zoomName = "tool_11_pillow";
        // Root apply of "11_glass_shard"; all five feather removals list only this step.
        AddToolApplyEvent(m, "11_apply_glass_shard_2",
            null, zoomName, "11_glass_shard");

        // Each feather removal has the same single predecessor, so the five can happen in any
        // order.
        AddEvent(m, "11_remove_feather_1",
            new List<string> { "11_apply_glass_shard_2" }, zoomName);
        AddEvent(m, "11_remove_feather_2",
            new List<string> { "11_apply_glass_shard_2" }, zoomName);
        AddEvent(m, "11_remove_feather_3",
            new List<string> { "11_apply_glass_shard_2" }, zoomName);
        AddEvent(m, "11_remove_feather_4",
            new List<string> { "11_apply_glass_shard_2" }, zoomName);
        // Fifth removal; the air symbol find below lists all five ids.
        AddEvent(m, "11_remove_feather_5",
            new List<string> { "11_apply_glass_shard_2" }, zoomName);
          
        // Joins the five feather removals before the air symbol find.
        AddToolFindEvent(m, "11_find_air_symbol_2",
            new System.Collections.Generic.List<string> {
                "11_remove_feather_1","11_remove_feather_2",
                "11_remove_feather_3","11_remove_feather_4",
                "11_remove_feather_5"
            },
            zoomName, "11_air_symbol", string.Empty);

        // Closes the pillow block with "11_pillow_zt".
        AddToolApplyEvent(m, "11_auto_apply_pillow_zt",
            new System.Collections.Generic.List<string> { "11_find_air_symbol_2" },
            zoomName, "11_pillow_zt");
        // ----------------------------------------------------
        zoomName = "tool_14_pin";
        // Click 2 times
        AddAOEvent(m, "14_click_pin_1", null, zoomName);
        // The first pin click has a null list and the second lists the first, so the two clicks
        // are ordered, not siblings.
        AddAOEvent(m, "14_click_pin_2", new List<string> { "14_click_pin_1" }, zoomName);

        // Pin find follows only the second click, which already follows the first.
        AddToolFindEvent(m, "14_find_pin",
            new System.Collections.Generic.List<string> { "14_click_pin_2" },
            zoomName, "14_pin", string.Empty);

        // Closes the pin block with "14_pin_zt".
        AddToolApplyEvent(m, "14_auto_apply_pin_zt",
            new System.Collections.Generic.List<string> { "14_find_pin" },
            zoomName, "14_pin_zt");

        // ----------------------------------------------------

        zoomName = "tool_14_torch";
        // click old rag 
        AddAOEvent(m, "14_remove_old_rag", null, zoomName);
        // Follows the old rag removal, which has no predecessor, so the torch block starts with
        // removal, then this apply of "14_rag", then the set step.
        AddToolApplyEvent(m, "14_apply_rag",
            new System.Collections.Generic.List<string> { "14_remove_old_rag" },
            zoomName, "14_rag");
        // Lists only the rag apply, keeping the torch steps one strict chain.
        AddAOEvent(m, "14_set_rag_on_torch",
            new System.Collections.Generic.List<string> { "14_apply_rag" }, zoomName);

        // The find for "14_torch_to_be" follows only the set step.
        AddToolFindEvent(m, "14_find_torch_to_be",
            new System.Collections.Generic.List<string> { "14_set_rag_on_torch" },
            zoomName, "14_torch_to_be", string.Empty);

        // Closes the torch block with "14_torch_zt".
        AddToolApplyEvent(m, "14_auto_apply_torch_zt",
            new System.Collections.Generic.List<string> { "14_find_torch_to_be" },
            zoomName, "14_torch_zt");

        // ----------------------------------------------------

        zoomName = "tool_15_knife_blade";
        // Root apply of the knife handle; the block is one strict chain of four steps.
        AddToolApplyEvent(m, "15_apply_knife_handle",
            null, zoomName, "15_knife_handle");

        // Applies "14_oil" after the handle; this is a different item id from the "03_oil" applied
        // in the saw block.
        AddToolApplyEvent(m, "15_apply_oil",
            new System.Collections.Generic.List<string> { "15_apply_knife_handle" },
            zoomName, "14_oil");

        // Knife find, following only the oil apply.
        AddToolFindEvent(m, "15_find_knife",
            new System.Collections.Generic.List<string> { "15_apply_oil" },
            zoomName, "15_knife", string.Empty);

        // Closes the knife blade block with "15_knife_blade_zt".
        AddToolApplyEvent(m, "15_auto_apply_knife_blade_zt",
            new System.Collections.Generic.List<string> { "15_find_knife" },
            zoomName, "15_knife_blade_zt");

        // ----------------------------------------------------

        zoomName = "tool_16_stepladder";
        // Root apply of "16_planks"; the nails apply lists only this step.
        AddToolApplyEvent(m, "16_apply_planks",
            null, zoomName, "16_planks");

        // Applies "15_nails" after the planks; both the start event and the five nail clicks list
        // this step.
        AddToolApplyEvent(m, "16_apply_nails",
            new System.Collections.Generic.List<string> { "16_apply_planks" },
            zoomName, "15_nails");

        // Follows the nails apply, but no later step lists it; the clicks name 16_apply_nails
        // directly, so this event is a leaf.
        AddAutoEvent(m, "16_nails_interactive_start",
            new System.Collections.Generic.List<string> { "16_apply_nails" }, zoomName);

        // Each nail click is a tool apply of "14_hammer" with the same single predecessor, so the
        // five clicks have no order among themselves.
        AddToolApplyEvent(m, "16_click_nail_1",
            new System.Collections.Generic.List<string> { "16_apply_nails" }, zoomName, "14_hammer");
        AddToolApplyEvent(m, "16_click_nail_2",
            new System.Collections.Generic.List<string> { "16_apply_nails" }, zoomName, "14_hammer");
        AddToolApplyEvent(m, "16_click_nail_3",
            new System.Collections.Generic.List<string> { "16_apply_nails" }, zoomName, "14_hammer");
        AddToolApplyEvent(m, "16_click_nail_4",
            new System.Collections.Generic.List<string> { "16_apply_nails" }, zoomName, "14_hammer");
        // Fifth nail click; the completion join below names all five.
        AddToolApplyEvent(m, "16_click_nail_5",
            new System.Collections.Generic.List<string> { "16_apply_nails" }, zoomName, "14_hammer");

        // Joins the five nail clicks; the stepladder find lists only this event.
        AddAutoEvent(m, "16_nails_interactive_complete",
            new System.Collections.Generic.List<string> { "16_click_nail_1", "16_click_nail_2", "16_click_nail_3",
                                                            "16_click_nail_4", "16_click_nail_5"}, zoomName);

        // Stepladder find, following only the nails completion join.
        AddToolFindEvent(m, "16_find_stepladder_1",
            new System.Collections.Generic.List<string> { "16_nails_interactive_complete" },
            zoomName, "16_stepladder", string.Empty);

        // Closes the stepladder block with "16_stepladder_zt".
        AddToolApplyEvent(m, "16_auto_apply_stepladder_zt",
            new System.Collections.Generic.List<string> { "16_find_stepladder_1" },
            zoomName, "16_stepladder_zt");

        // ----------------------------------------------------

        zoomName = "zoom_17_wreath";
        // This zoom name starts with "zoom_" rather than "tool_"; every call passes it unchanged,
        // so the prefix is not interpreted in this method.
        AddToolApplyEvent(m, "17_apply_roses",
            null, zoomName, "20_roses");
        // Each rose drag lists only the roses apply, so the eight drags are siblings.
        AddEvent(m, "17_drag_rose_1", new List<string> { "17_apply_roses" }, zoomName);
        AddEvent(m, "17_drag_rose_2", new List<string> { "17_apply_roses" }, zoomName);
        AddEvent(m, "17_drag_rose_3", new List<string> { "17_apply_roses" }, zoomName);
        AddEvent(m, "17_drag_rose_4", new List<string> { "17_apply_roses" }, zoomName);
        AddEvent(m, "17_drag_rose_5", new List<string> { "17_apply_roses" }, zoomName);
        AddEvent(m, "17_drag_rose_6", new List<string> { "17_apply_roses" }, zoomName);
        AddEvent(m, "17_drag_rose_7", new List<string> { "17_apply_roses" }, zoomName);
        AddEvent(m, "17_drag_rose_8", new List<string> { "17_apply_roses" }, zoomName);

        // Joins all eight rose drags before the wreath find.
        AddToolFindEvent(m, "17_find_wreath",
            new System.Collections.Generic.List<string> { "17_drag_rose_1", "17_drag_rose_2", "17_drag_rose_3",
                                                            "17_drag_rose_4", "17_drag_rose_5","17_drag_rose_6",
                                                            "17_drag_rose_7", "17_drag_rose_8"},
            zoomName, "17_wreath", string.Empty);

        // Closes the wreath block with "17_wreath_zt".
        AddToolApplyEvent(m, "17_auto_apply_17_wreath_zt",
            new System.Collections.Generic.List<string> { "17_find_wreath" },
            zoomName, "17_wreath_zt");
        // ----------------------------------------------------

        zoomName = "zoom_17_lantern";
        // Lists 17_apply_star_lantern, which the next call registers; the list holds only that id
        // string, and the step it names still comes first.
        AddToolApplyEvent(m, "17_apply_star_light",
            new System.Collections.Generic.List<string> { "17_apply_star_lantern" },
            zoomName, "17_star_light");

        // Root apply of "16_star_lantern", and the predecessor of the star light apply.
        AddToolApplyEvent(m, "17_apply_star_lantern",
            null, zoomName, "16_star_lantern");

        // Moon light apply is an independent root with a null list.
        AddToolApplyEvent(m, "17_apply_moon_light",
            null, zoomName, "17_moon_light");

        // Lists all three applies; the star lantern entry repeats a requirement already implied
        // because star light follows it.
        AddToolFindEvent(m, "17_find_lanterns",
            new System.Collections.Generic.List<string> { "17_apply_star_light", "17_apply_star_lantern", "17_apply_moon_light" },
            zoomName, "17_lanterns", string.Empty);

        // Closes the lantern block with "17_lantern_zt".
        AddToolApplyEvent(m, "17_auto_apply_lantern_zt",
            new System.Collections.Generic.List<string> { "17_find_lanterns" },
            zoomName, "17_lantern_zt");

        // ----------------------------------------------------

        zoomName = "zoom_19_scheme";
        // Root apply of "19_scheme_part"; the block is a strict chain of four steps.
        AddToolApplyEvent(m, "19_apply_scheme_parts",
            null, zoomName, "19_scheme_part");

        // interactive 
        AddEvent(m, "19_scheme_interactive",
            new List<string> { "19_apply_scheme_parts" }, zoomName);

        // Scheme find, following only the scheme step.
        AddToolFindEvent(m, "19_find_scheme",
            new System.Collections.Generic.List<string> { "19_scheme_interactive" },
            zoomName, "19_scheme", string.Empty);


        // Closes the scheme block with "19_scheme_zt".
        AddToolApplyEvent(m, "19_auto_apply_scheme_zt",
            new System.Collections.Generic.List<string> { "19_find_scheme" },
            zoomName, "19_scheme_zt");
        // ----------------------------------------------------

        zoomName = "zoom_21_wire_cutter";
        // Root apply of "20_blade"; the screw apply lists only this step.
        AddToolApplyEvent(m, "21_apply_blade",
            null, zoomName, "20_blade");

        // Applies "21_screw" after the blade.
        AddToolApplyEvent(m, "21_apply_screw",
            new System.Collections.Generic.List<string> { "21_apply_blade" },
            zoomName, "21_screw");

        // Wire cutter find, following only the screw apply.
        AddToolFindEvent(m, "21_find_wire_cutter",
            new System.Collections.Generic.List<string> { "21_apply_screw" },
            zoomName, "21_wire_cutter", string.Empty);

        // Closes the wire cutter block with "21_wire_cutter_zt".
        AddToolApplyEvent(m, "21_auto_apply_wire_cutter_zt",
            new System.Collections.Generic.List<string> { "21_find_wire_cutter" },
            zoomName, "21_wire_cutter_zt");

        // ----------------------------------------------------

        zoomName = "zoom_22_new_mirror";
        // Root find of "22_list" with no predecessor; this is the item the castle block's seven
        // sapphire clicks apply.
        AddToolFindEvent(m, "22_find_list",
            null, zoomName, "22_list", string.Empty);

        // Applies "05_gems", the item found in the castle block after its sapphire join.
        AddToolApplyEvent(m, "22_apply_gems",
            new System.Collections.Generic.List<string> { "22_find_list" },
            zoomName, "05_gems");

        // Super mirror find, following only the gems apply.
        AddToolFindEvent(m, "22_find_super_mirror",
            new System.Collections.Generic.List<string> { "22_apply_gems" },
            zoomName, "22_super_mirror", string.Empty);

        // Closes the new mirror block with "22_new_mirror_zt".
        AddToolApplyEvent(m, "22_auto_apply_new_mirror_zt",
            new System.Collections.Generic.List<string> { "22_find_super_mirror" },
            zoomName, "22_new_mirror_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_01_bird";
        // Key find is a root with a null list, independent of the feather and bird branch.
        AddToolFindEvent(m, "ce_01_find_key",
            null, zoomName, "ce_01_key", string.Empty);

        // Second root, applying "ce_03_feather".
        AddToolApplyEvent(m, "ce_01_apply_feather",
            null, zoomName, "ce_03_feather");

        // Bird find, following only the feather apply.
        AddToolFindEvent(m, "ce_01_find_bird",
            new System.Collections.Generic.List<string> { "ce_01_apply_feather" },
            zoomName, "ce_01_bird", string.Empty);

        // Lists both finds, so the closing apply comes after the key branch and the bird branch.
        AddToolApplyEvent(m, "ce_01_auto_apply_01_bird_zt",
            new System.Collections.Generic.List<string> { "ce_01_find_bird", "ce_01_find_key" },
            zoomName, "ce_01_bird_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_02_purse";
        // Root apply of "ce_01_oil"; the crossbow block also starts by applying this same item id.
        AddToolApplyEvent(m, "ce_02_apply_oil",
            null, zoomName, "ce_01_oil");  

        // The caduceus and sprayer finds both follow only the oil apply, so they can come in
        // either order.
        AddToolFindEvent(m, "ce_02_find_caduceus",
            new System.Collections.Generic.List<string> { "ce_02_apply_oil" },
            zoomName, "ce_03_caduceus", string.Empty);

        // "ce_02_sprayer" is the item id the flask block applies at its root.
        AddToolFindEvent(m, "ce_02_find_sprayer",
            new System.Collections.Generic.List<string> { "ce_02_apply_oil" },
            zoomName, "ce_02_sprayer", string.Empty);

        // Lists both finds, so the closing apply comes after both of the oil apply's branches.
        AddToolApplyEvent(m, "ce_02_auto_apply_02_purse_zt",
            new System.Collections.Generic.List<string> { "ce_02_find_sprayer", "ce_02_find_caduceus" },
            zoomName, "ce_03_purse_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_03_mixture";
        // First of three roots in the mixture block, each with a null list.
        AddToolApplyEvent(m, "ce_03_apply_corkscrew",
            null, zoomName, "ce_01_corkscrew");

        // The cup apply is named by the ready event and by both clicks.
        AddToolApplyEvent(m, "ce_03_apply_cup",
            null, zoomName, "ce_01_cup");

        // Medical dust root, named by the ready event and the powder click.
        AddToolApplyEvent(m, "ce_03_apply_medical_dust",
            null, zoomName, "ce_03_medical_dust");

        // Follows the cup and dust applies, but neither click lists it, so it is a leaf here.
        AddAutoEvent(m, "ce_03_mixture_interactive_ready",
            new System.Collections.Generic.List<string> { "ce_03_apply_cup", "ce_03_apply_medical_dust" }, zoomName);

        // Step 1: Click Bottle
        AddAOEvent(m, "ce_03_click_bottle",
            new System.Collections.Generic.List<string> { "ce_03_apply_corkscrew", "ce_03_apply_cup" }, zoomName);

        // Step 2: Mix Powder
        AddAOEvent(m, "ce_03_click_powder",
            new System.Collections.Generic.List<string> { "ce_03_apply_medical_dust", "ce_03_apply_cup" }, zoomName);

        // Follows both clicks; the bottle click needs the corkscrew and cup, the powder click the
        // dust and cup, so all three roots lie upstream.
        AddToolFindEvent(m, "ce_03_find_pain_killer",
            new System.Collections.Generic.List<string> { "ce_03_click_bottle", "ce_03_click_powder" },
            zoomName, "ce_03_pain_killer", string.Empty);

        // Closes the mixture block with "ce_03_mixture_zt".
        AddToolApplyEvent(m, "ce_03_auto_apply_03_mixture",
            new System.Collections.Generic.List<string> { "ce_03_find_pain_killer" },
            zoomName, "ce_03_mixture_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_04_crossbow";
        // Root apply of "ce_01_oil", the same item id the purse block applies.
        AddToolApplyEvent(m, "ce_04_apply_oil",
            null, zoomName, "ce_01_oil");

        // Bolts apply, following only the oil apply.
        AddToolApplyEvent(m, "ce_04_apply_bolts",
            new System.Collections.Generic.List<string> { "ce_04_apply_oil" },
            zoomName, "ce_04_bolts");

        // Lists the oil and bolts applies; bolts already follows oil, so the oil entry repeats a
        // requirement.
        AddToolFindEvent(m, "ce_04_find_crossbow",
            new System.Collections.Generic.List<string> { "ce_04_apply_oil", "ce_04_apply_bolts" },
            zoomName, "ce_04_crossbow", string.Empty);

        // Closes the crossbow block with "ce_04_crossbow_zt".
        AddToolApplyEvent(m, "ce_04_auto_apply_04_crossbow",
            new System.Collections.Generic.List<string> { "ce_04_find_crossbow" },
            zoomName, "ce_04_crossbow_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_04_lily";
        // All five lily pairs have null lists, so they are roots that can be done in any order.
        AddEvent(m, "ce_04_lily_pair_1", null, zoomName);
        AddEvent(m, "ce_04_lily_pair_2", null, zoomName);
        AddEvent(m, "ce_04_lily_pair_3", null, zoomName);
        AddEvent(m, "ce_04_lily_pair_4", null, zoomName);
        AddEvent(m, "ce_04_lily_pair_5", null, zoomName);

        // Joins the five lily pairs; the emerald find lists only this event.
        AddAutoEvent(m, "ce_04_lily_interactive_complete",
            new System.Collections.Generic.List<string> { "ce_04_lily_pair_1", "ce_04_lily_pair_2", "ce_04_lily_pair_3",
                                                            "ce_04_lily_pair_4", "ce_04_lily_pair_5" }, zoomName);

        // Emerald find, following only the lily join.
        AddToolFindEvent(m, "ce_04_find_emerald",
            new System.Collections.Generic.List<string> { "ce_04_lily_interactive_complete" },
            zoomName, "ce_04_emerald", string.Empty);

        // Chained after the emerald find, so the two finds are ordered.
        AddToolFindEvent(m, "ce_04_find_electras_flower",
            new System.Collections.Generic.List<string> { "ce_04_find_emerald" },
            zoomName, "ce_04_electras_flower", string.Empty);

        // Closes the lily block with "ce_04_lily_zt" after the flower find.
        AddToolApplyEvent(m, "ce_04_auto_apply_04_lily",
            new System.Collections.Generic.List<string> { "ce_04_find_electras_flower" },
            zoomName, "ce_04_lily_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_04_oar";
        // Root apply of "ce_05_oar_blade"; glue and ribbon follow in a strict chain.
        AddToolApplyEvent(m, "ce_04_apply_oar_blade",
            null, zoomName, "ce_05_oar_blade");

        // Glue apply, following only the oar blade apply.
        AddToolApplyEvent(m, "ce_04_apply_glue",
            new System.Collections.Generic.List<string> { "ce_04_apply_oar_blade" },
            zoomName, "ce_04_glue");

        // Ribbon apply, following only the glue apply.
        AddToolApplyEvent(m, "ce_04_apply_ribbon",
            new System.Collections.Generic.List<string> { "ce_04_apply_glue" },
            zoomName, "ce_04_ribbon");

        // Oar find, following only the ribbon apply.
        AddToolFindEvent(m, "ce_04_find_oar",
            new System.Collections.Generic.List<string> { "ce_04_apply_ribbon" },
            zoomName, "ce_04_oar", string.Empty);

        // Closes the oar block with "ce_04_oar_zt".
        AddToolApplyEvent(m, "ce_04_auto_apply_04_oar",
            new System.Collections.Generic.List<string> { "ce_04_find_oar" },
            zoomName, "ce_04_oar_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_05_apples";
        // First apple click is the root; each later click lists the one before it.
        AddAOEvent(m, "ce_05_click_apple_1", null, zoomName);
        // Second click, following the first.
        AddAOEvent(m, "ce_05_click_apple_2",
            new System.Collections.Generic.List<string> { "ce_05_click_apple_1" }, zoomName);
        // Third click, following the second.
        AddAOEvent(m, "ce_05_click_apple_3",
            new System.Collections.Generic.List<string> { "ce_05_click_apple_2" }, zoomName);

        // Lists all three clicks; apple 3 already follows 1 and 2, so the first two entries repeat
        // requirements.
        AddAutoEvent(m, "ce_05_apples_interactive_complete",
            new System.Collections.Generic.List<string> { "ce_05_click_apple_1", "ce_05_click_apple_2", "ce_05_click_apple_3" }, zoomName);

        // Worm find, following only the apples join.
        AddToolFindEvent(m, "ce_05_find_worm",
            new System.Collections.Generic.List<string> { "ce_05_apples_interactive_complete" },
            zoomName, "ce_05_worm", string.Empty);

        // Closes the apples block with "ce_05_apples_zt".
        AddToolApplyEvent(m, "ce_05_auto_apply_05_apples",
            new System.Collections.Generic.List<string> { "ce_05_find_worm" },
            zoomName, "ce_05_apples_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_05_flask";
        // Root apply of "ce_02_sprayer", the item id found in the purse block.
        AddToolApplyEvent(m, "ce_05_apply_sprayer",
            null, zoomName, "ce_02_sprayer");

        // Anti bee gas find, following only the sprayer apply.
        AddToolFindEvent(m, "ce_05_find_anti_bee_gas",
            new System.Collections.Generic.List<string> { "ce_05_apply_sprayer" },
            zoomName, "ce_05_anti_bee_gas", string.Empty);

        // Closes the flask block with "ce_05_flask_zt".
        AddToolApplyEvent(m, "ce_05_auto_apply_05_flask_zt",
            new System.Collections.Generic.List<string> { "ce_05_find_anti_bee_gas" },
            zoomName, "ce_05_flask_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_06_dull_knife";
        // Root apply of "ce_06_grindstone".
        AddToolApplyEvent(m, "ce_06_apply_grindstone",
            null, zoomName, "ce_06_grindstone");

        // Knife find, following only the grindstone apply; its item id is "ce_06_knife".
        AddToolFindEvent(m, "ce_06_find_sharp_knife",
            new System.Collections.Generic.List<string> { "ce_06_apply_grindstone" },
            zoomName, "ce_06_knife", string.Empty);

        // Closes the dull knife block with "ce_06_dull_knife_zt".
        AddToolApplyEvent(m, "ce_06_auto_apply_06_dull_knife_zt",
            new System.Collections.Generic.List<string> { "ce_06_find_sharp_knife" },
            zoomName, "ce_06_dull_knife_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_06_star";
        // Root click; the pincers and star finds both list only this step.
        AddAOEvent(m, "ce_06_click_rag", null, zoomName);

        // Sibling of the star find, with the same single predecessor.
        AddToolFindEvent(m, "ce_06_find_pincers",
            new System.Collections.Generic.List<string> { "ce_06_click_rag" },
            zoomName, "ce_06_pincers", string.Empty);

        // The only find call in this method whose last argument is not string.Empty; it passes
        // "2".
        AddToolFindEvent(m, "ce_06_find_star_2",
            new System.Collections.Generic.List<string> { "ce_06_click_rag" },
            zoomName, "ce_06_star", "2");

        // Joins the pincers and star finds; the rag find lists only this event.
        AddAutoEvent(m, "ce_06_rag_ready",
            new System.Collections.Generic.List<string> { "ce_06_find_pincers", "ce_06_find_star_2" }, zoomName);

        // Rag find, following only the rag ready join.
        AddToolFindEvent(m, "ce_06_find_rag",
            new System.Collections.Generic.List<string> { "ce_06_rag_ready" },
            zoomName, "ce_06_rag", string.Empty);

        // Closes the star block with "ce_06_star_zt".
        AddToolApplyEvent(m, "ce_06_auto_apply_06_star_zt",
            new System.Collections.Generic.List<string> { "ce_06_find_rag" },
            zoomName, "ce_06_star_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_10_magnet";
        // Root apply of "ce_09_rope".
        AddToolApplyEvent(m, "ce_10_apply_rope",
            null, zoomName, "ce_09_rope");

        // Magnet find, following only the rope apply.
        AddToolFindEvent(m, "ce_10_find_magnet",
            new System.Collections.Generic.List<string> { "ce_10_apply_rope" },
            zoomName, "ce_10_magnet", string.Empty);

        // The event id starts with "ce_06_" while this block's zoom is tool_ce_10_magnet; the zoom
        // comes from zoomName, not from the id.
        AddToolApplyEvent(m, "ce_06_auto_apply_10_magnet_zt",
            new System.Collections.Generic.List<string> { "ce_10_find_magnet" },
            zoomName, "ce_10_magnet_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_10_casket";
        // Root event of the casket block, with a null list.
        AddEvent(m, "ce_10_casket_interactive", null, zoomName);

        // Follows only the casket step; it passes item "ce_10_rose".
        AddToolFindEvent(m, "ce_10_find_lever",
            new System.Collections.Generic.List<string> { "ce_10_casket_interactive" },
            zoomName, "ce_10_rose", string.Empty);

        // Closes the casket block with "ce_10_casket_zt".
        AddToolApplyEvent(m, "ce_10_auto_apply_10_casket_zt",
            new System.Collections.Generic.List<string> { "ce_10_find_lever" },
            zoomName, "ce_10_casket_zt");

        // ----------------------------------------------------

        zoomName = "tool_ce_13_fire_mirror";
        // Root apply of "ce_12_gems" in the last block of the method.
        AddToolApplyEvent(m, "ce_13_apply_gems",
            null, zoomName, "ce_12_gems");

        // Fire mirror find, following only the gems apply.
        AddToolFindEvent(m, "ce_13_find_fire_mirror",
            new System.Collections.Generic.List<string> { "ce_13_apply_gems" },
            zoomName, "ce_13_fire_mirror", string.Empty);

        // Final call of the method; it closes the fire mirror block with "ce_13_fire_mirror_zt".
        AddToolApplyEvent(m, "ce_13_auto_apply_13_fire_mirror_zt",
            new System.Collections.Generic.List<string> { "ce_13_find_fire_mirror" },
            zoomName, "ce_13_fire_mirror_zt");
    }

}
