/*
 * Registers the event graph for the underground area of level 20 and the treasure rooms of level
 * 21 with an EventManager, using one loader method per location. Each call adds one event under a
 * location id. The optional string list names other events the new event is tied to, and null
 * means it has none. These lists cross method boundaries and can name events registered later, so
 * the chain does not follow call order. Items found at one location are applied by events at
 * another, such as the staff, spear, medalion, sphere, coins and mg_20_peace.
 */
using System.Collections.Generic;
using GameLogic;

public static partial class ManualEventDB
{
    /// <summary>
    /// Builds the underground room of level 20 and its four statue zooms. tLoc is switched before
    /// each group, so every event after a switch registers under that zoom's location.
    /// </summary>
    public static void ManualLoader_20_underground(EventManager m)
    {
        string tLoc = MyConsts.L_20_underground;
        AddEvent(m, MyConsts.ev_20_first_visit, null, tLoc);
        // The counter panel event has no list, and each of the eight rose events below is tied
        // only to it, so no rose is tied to another rose.
        AddAutoEvent(m, MyConsts.ev_20_open_counter_panel, null, tLoc);
        AddEvent(m, MyConsts.ev_20_rose_1, new List<string> {MyConsts.ev_20_open_counter_panel}, tLoc);
        AddEvent(m, MyConsts.ev_20_rose_2, new List<string> {MyConsts.ev_20_open_counter_panel}, tLoc);
        AddEvent(m, MyConsts.ev_20_rose_3, new List<string> {MyConsts.ev_20_open_counter_panel}, tLoc);
        AddEvent(m, MyConsts.ev_20_rose_4, new List<string> {MyConsts.ev_20_open_counter_panel}, tLoc);
        AddEvent(m, MyConsts.ev_20_rose_5, new List<string> {MyConsts.ev_20_open_counter_panel}, tLoc);
        AddEvent(m, MyConsts.ev_20_rose_6, new List<string> {MyConsts.ev_20_open_counter_panel}, tLoc);
        AddEvent(m, MyConsts.ev_20_rose_7, new List<string> {MyConsts.ev_20_open_counter_panel}, tLoc);
        AddEvent(m, MyConsts.ev_20_rose_8, new List<string> {MyConsts.ev_20_open_counter_panel}, tLoc);
        // The close event lists all eight roses, and ev_20_find_roses is tied only to this close
        // event. The roses tool therefore sits one step behind the full set of roses.
        AddAutoEvent(m, MyConsts.ev_20_close_counter_panel, new List<string> {
            MyConsts.ev_20_rose_1, 
            MyConsts.ev_20_rose_2, 
            MyConsts.ev_20_rose_3,
            MyConsts.ev_20_rose_4,
            MyConsts.ev_20_rose_5,
            MyConsts.ev_20_rose_6,
            MyConsts.ev_20_rose_7,
            MyConsts.ev_20_rose_8
        }, tLoc);
        AddToolFindEvent(m, MyConsts.ev_20_find_roses, new List<string> {MyConsts.ev_20_close_counter_panel}, tLoc, MyConsts.tool_20_roses);
        // The spear find has no list. Its tool_20_spear is applied in the level 21 treasury by
        // ev_21_apply_spear.
        AddToolFindEvent(m, MyConsts.ev_20_find_spear, null, tLoc, MyConsts.tool_20_spear);
        // The door is tied to ev_20_open_link_21, which ManualLoader_20_underground_door_mg
        // registers at the door mini-game location.
        AddEvent(m, MyConsts.ev_20_open_door, new List<string> {MyConsts.ev_20_open_link_21}, tLoc);
        // Lists the four apply events from the zooms further down (wreath, laurus, spider diadem
        // and horn). These ids are named here before their own AddToolApplyEvent calls run.
        AddAutoEvent(m, MyConsts.ev_20_stop_water_loc, new List<string>
        {
            MyConsts.ev_20_apply_wreath, 
            MyConsts.ev_20_apply_laurus, 
            MyConsts.ev_20_apply_spider_diadem, 
            MyConsts.ev_20_apply_horn
        }, tLoc);
        tLoc = MyConsts.L_20_zoom_virgo;
        // Applies the wreath tool from level 17 with no list. The peace find after it is tied to
        // this apply.
        AddToolApplyEvent(m, MyConsts.ev_20_apply_wreath, null, tLoc, MyConsts.tool_17_wreath);
        // Each of the four zooms hands out the same mg_20_peace item after its own apply event.
        // The extra string argument differs per zoom: "1", "2", "4" and "3" in call order.
        // ev_20_apply_mg_peace in the door method applies that single item id.
        AddToolFindEvent(m, MyConsts.ev_20_find_mg_peace_1, new List<string> {MyConsts.ev_20_apply_wreath}, tLoc, MyConsts.mg_20_peace, "1");
        // The same tool_21_wire_cutter is applied here and at the death zoom under two different
        // event ids. Each apply unlocks its own find: the medalion here and the staff there.
        AddToolApplyEvent(m, MyConsts.ev_20_apply_virgo_wire_cutter, null, tLoc, MyConsts.tool_21_wire_cutter);
        // The tool_20_medalion found here is applied later by ev_21_apply_medalion at the red
        // statue zoom of level 21.
        AddToolFindEvent(m, MyConsts.ev_20_find_medalion, new List<string> {MyConsts.ev_20_apply_virgo_wire_cutter}, tLoc, MyConsts.tool_20_medalion);
        tLoc = MyConsts.L_20_zoom_god;
        AddToolApplyEvent(m, MyConsts.ev_20_apply_laurus, null, tLoc, MyConsts.tool_18_laurus);
        AddToolFindEvent(m, MyConsts.ev_20_find_mg_peace_2, new List<string> {MyConsts.ev_20_apply_laurus}, tLoc, MyConsts.mg_20_peace, "2");
        // The blade find has no list, so it is not tied to the laurus apply registered just above
        // it.
        AddToolFindEvent(m, MyConsts.ev_20_find_blade, null, tLoc, MyConsts.tool_20_blade);
        tLoc = MyConsts.L_20_zoom_death;
        AddToolApplyEvent(m, MyConsts.ev_20_apply_spider_diadem, null, tLoc, MyConsts.tool_17_spider_diadem);
        AddToolFindEvent(m, MyConsts.ev_20_find_mg_peace_3, new List<string> {MyConsts.ev_20_apply_spider_diadem}, tLoc, MyConsts.mg_20_peace, "4");
        AddToolApplyEvent(m, MyConsts.ev_20_apply_death_wire_cutter, null, tLoc, MyConsts.tool_21_wire_cutter);
        // The tool_20_staff from this find is applied in the treasury by ev_21_apply_staff.
        AddToolFindEvent(m, MyConsts.ev_20_find_staff, new List<string> {MyConsts.ev_20_apply_death_wire_cutter}, tLoc, MyConsts.tool_20_staff);
        tLoc = MyConsts.L_20_zoom_gargoyle;
        AddToolApplyEvent(m, MyConsts.ev_20_apply_horn, null, tLoc, MyConsts.tool_16_horn);
        AddToolFindEvent(m, MyConsts.ev_20_find_mg_peace_4, new List<string> {MyConsts.ev_20_apply_horn}, tLoc, MyConsts.mg_20_peace, "3");
        // This collection event registers under its own zoom location constant rather than tLoc.
        // The event returned by AddCollectionEvent has IsVisibleToHint set to false at once, while
        // the moon collections in level 21 leave it unchanged.
        AddCollectionEvent(m, MyConsts.ev_20_find_collection_crown_17, null, MyConsts.L_20_zoom_find_collection_crown_17).IsVisibleToHint = false;
    }

    /// <summary>
    /// Builds a three-step chain at the door mini-game: the peace apply, then the start tied to
    /// that apply, then the auto link to level 21 tied to the start. The underground door event
    /// lists that link.
    /// </summary>
    public static void ManualLoader_20_underground_door_mg(EventManager m)
    {
        string tLoc = MyConsts.L_20_underground_door_mg;
        AddToolApplyEvent(m, MyConsts.ev_20_apply_mg_peace, null, tLoc, MyConsts.mg_20_peace);
        AddEvent(m, MyConsts.ev_20_mg_start, new List<string> {MyConsts.ev_20_apply_mg_peace}, tLoc);
        AddAutoEvent(m, MyConsts.ev_20_open_link_21, new List<string> {MyConsts.ev_20_mg_start}, tLoc);

    }

    /// <summary>
    /// Sets up the first hidden-object scene: a start event, three opening actions, twelve pair
    /// events and a completion event that gates the coins.
    /// </summary>
    public static void ManualLoader_21_treasures_ho_1(EventManager m)
    {
        string tLoc = MyConsts.L_21_treasures_ho_1;
        // 21_ho1_start
        AddEvent(m, MyConsts.ev_21_ho1_start, null, tLoc);

        // 21_ho_click_open_cover
        AddAOEvent(m, MyConsts.ev_21_ho_click_open_cover, null, tLoc);
        // 21_ho_drag_portrait_part
        AddEvent(m, MyConsts.ev_21_ho_drag_portrait_part, null, tLoc);
        // 21_ho_click_left_box_cover
        AddAOEvent(m, MyConsts.ev_21_ho_click_left_box_cover, null, tLoc);

        // Mermaid and vampire are tied to the opened cover, fortune to the left box cover, and art
        // and winter to the portrait drag. The other seven pairs have no list.
        AddEvent(m, MyConsts.ev_21_ho_pair_mermaid, new List<string> { MyConsts.ev_21_ho_click_open_cover }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_phoenix, null, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_griffin, null, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_unicorn, null, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_vampire, new List<string> { MyConsts.ev_21_ho_click_open_cover }, tLoc);

        AddEvent(m, MyConsts.ev_21_ho_pair_time, null, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_storm, null, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_wine, null, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_fortune, new List<string> { MyConsts.ev_21_ho_click_left_box_cover }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_art, new List<string> { MyConsts.ev_21_ho_drag_portrait_part }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_crush, null, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_pair_winter, new List<string> { MyConsts.ev_21_ho_drag_portrait_part }, tLoc);

        // All twelve pairs are listed here, whatever their own links are. A new pair has to be
        // registered above and also added to this list.
        AddAutoEvent(m, MyConsts.ev_21_ho_all_pairs_coins_find, new List<string>
        {
            MyConsts.ev_21_ho_pair_mermaid,
            MyConsts.ev_21_ho_pair_phoenix,
            MyConsts.ev_21_ho_pair_griffin,
            MyConsts.ev_21_ho_pair_unicorn,
            MyConsts.ev_21_ho_pair_vampire,
            MyConsts.ev_21_ho_pair_time,
            MyConsts.ev_21_ho_pair_storm,
            MyConsts.ev_21_ho_pair_wine,
            MyConsts.ev_21_ho_pair_fortune,
            MyConsts.ev_21_ho_pair_art,
            MyConsts.ev_21_ho_pair_crush,
            MyConsts.ev_21_ho_pair_winter
        }, tLoc);

        // The tool_21_coins found here is applied by ev_21_apply_coins in
        // ManualLoader_21_treasury_mg.
        AddToolFindEvent(m, MyConsts.ev_21_find_coins, new List<string>
        {
            MyConsts.ev_21_ho_all_pairs_coins_find
        }, tLoc, MyConsts.tool_21_coins);

        // This moon collection is tied to the left box cover, while ev_21ho_collect_moon_2 in the
        // second scene has no list.
        AddCollectionEvent(m, MyConsts.ev_21ho_collect_moon_1, new List<string>
        {
            MyConsts.ev_21_ho_click_left_box_cover
        }, tLoc);

    }

    /// <summary>
    /// Sets up the second hidden-object scene as five tiers. Each tier's item events are tied only
    /// to the previous tier's completion, and the first tier is tied to the start. Each completion
    /// lists its own items: 5 emeralds, 7 rubies, 8 sapphires, 6 diamonds and 9 blades, for 35 item
    /// events in all.
    /// </summary>
    public static void ManualLoader_21_treasures_ho_2(EventManager m)
    {
        string tLoc = MyConsts.L_21_treasures_ho_2;
        AddEvent(m, MyConsts.ev_21_ho2_start, null, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_emerald_1, new List<string> { MyConsts.ev_21_ho2_start }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_emerald_2, new List<string> { MyConsts.ev_21_ho2_start }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_emerald_3, new List<string> { MyConsts.ev_21_ho2_start }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_emerald_4, new List<string> { MyConsts.ev_21_ho2_start }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_emerald_5, new List<string> { MyConsts.ev_21_ho2_start }, tLoc);
        AddAutoEvent(m, MyConsts.ev_21_ho_emeralds_complete, new List<string>
        {
            MyConsts.ev_21_ho_event_emerald_1,
            MyConsts.ev_21_ho_event_emerald_2,
            MyConsts.ev_21_ho_event_emerald_3,
            MyConsts.ev_21_ho_event_emerald_4,
            MyConsts.ev_21_ho_event_emerald_5,
        }, tLoc);

        // The rubies are tied to the emerald completion rather than to single emeralds, so all
        // five emeralds stand between the start and any ruby.
        AddEvent(m, MyConsts.ev_21_ho_event_ruby_1, new List<string> { MyConsts.ev_21_ho_emeralds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_ruby_2, new List<string> { MyConsts.ev_21_ho_emeralds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_ruby_3, new List<string> { MyConsts.ev_21_ho_emeralds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_ruby_4, new List<string> { MyConsts.ev_21_ho_emeralds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_ruby_5, new List<string> { MyConsts.ev_21_ho_emeralds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_ruby_6, new List<string> { MyConsts.ev_21_ho_emeralds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_ruby_7, new List<string> { MyConsts.ev_21_ho_emeralds_complete }, tLoc);
        AddAutoEvent(m, MyConsts.ev_21_ho_rubies_complete, new List<string>
        {
            MyConsts.ev_21_ho_event_ruby_1,
            MyConsts.ev_21_ho_event_ruby_2,
            MyConsts.ev_21_ho_event_ruby_3,
            MyConsts.ev_21_ho_event_ruby_4,
            MyConsts.ev_21_ho_event_ruby_5,
            MyConsts.ev_21_ho_event_ruby_6,
            MyConsts.ev_21_ho_event_ruby_7,
        }, tLoc);

        // The sapphires follow the same pattern, each tied to the ruby completion. To change a
        // tier's size, add or remove items both here and in its completion list.
        AddEvent(m, MyConsts.ev_21_ho_event_sapphire_1, new List<string> { MyConsts.ev_21_ho_rubies_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_sapphire_2, new List<string> { MyConsts.ev_21_ho_rubies_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_sapphire_3, new List<string> { MyConsts.ev_21_ho_rubies_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_sapphire_4, new List<string> { MyConsts.ev_21_ho_rubies_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_sapphire_5, new List<string> { MyConsts.ev_21_ho_rubies_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_sapphire_6, new List<string> { MyConsts.ev_21_ho_rubies_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_sapphire_7, new List<string> { MyConsts.ev_21_ho_rubies_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_sapphire_8, new List<string> { MyConsts.ev_21_ho_rubies_complete }, tLoc);
        AddAutoEvent(m, MyConsts.ev_21_ho_sapphires_complete, new List<string>
        {
            MyConsts.ev_21_ho_event_sapphire_1,
            MyConsts.ev_21_ho_event_sapphire_2,
            MyConsts.ev_21_ho_event_sapphire_3,
            MyConsts.ev_21_ho_event_sapphire_4,
            MyConsts.ev_21_ho_event_sapphire_5,
            MyConsts.ev_21_ho_event_sapphire_6,
            MyConsts.ev_21_ho_event_sapphire_7,
            MyConsts.ev_21_ho_event_sapphire_8,
        }, tLoc);

        AddEvent(m, MyConsts.ev_21_ho_event_diamond_1, new List<string> { MyConsts.ev_21_ho_sapphires_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_diamond_2, new List<string> { MyConsts.ev_21_ho_sapphires_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_diamond_3, new List<string> { MyConsts.ev_21_ho_sapphires_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_diamond_4, new List<string> { MyConsts.ev_21_ho_sapphires_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_diamond_5, new List<string> { MyConsts.ev_21_ho_sapphires_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_diamond_6, new List<string> { MyConsts.ev_21_ho_sapphires_complete }, tLoc);
        AddAutoEvent(m, MyConsts.ev_21_ho_diamonds_complete, new List<string>
        {
            MyConsts.ev_21_ho_event_diamond_1,
            MyConsts.ev_21_ho_event_diamond_2,
            MyConsts.ev_21_ho_event_diamond_3,
            MyConsts.ev_21_ho_event_diamond_4,
            MyConsts.ev_21_ho_event_diamond_5,
            MyConsts.ev_21_ho_event_diamond_6,
        }, tLoc);

        AddEvent(m, MyConsts.ev_21_ho_event_blade_1, new List<string> { MyConsts.ev_21_ho_diamonds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_blade_2, new List<string> { MyConsts.ev_21_ho_diamonds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_blade_3, new List<string> { MyConsts.ev_21_ho_diamonds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_blade_4, new List<string> { MyConsts.ev_21_ho_diamonds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_blade_5, new List<string> { MyConsts.ev_21_ho_diamonds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_blade_6, new List<string> { MyConsts.ev_21_ho_diamonds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_blade_7, new List<string> { MyConsts.ev_21_ho_diamonds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_blade_8, new List<string> { MyConsts.ev_21_ho_diamonds_complete }, tLoc);
        AddEvent(m, MyConsts.ev_21_ho_event_blade_9, new List<string> { MyConsts.ev_21_ho_diamonds_complete }, tLoc);
        AddAutoEvent(m, MyConsts.ev_21_ho_blades_complete, new List<string>
        {
            MyConsts.ev_21_ho_event_blade_1,
            MyConsts.ev_21_ho_event_blade_2,
            MyConsts.ev_21_ho_event_blade_3,
            MyConsts.ev_21_ho_event_blade_4,
            MyConsts.ev_21_ho_event_blade_5,
            MyConsts.ev_21_ho_event_blade_6,
            MyConsts.ev_21_ho_event_blade_7,
            MyConsts.ev_21_ho_event_blade_8,
            MyConsts.ev_21_ho_event_blade_9
        }, tLoc);

        // Lists all five tier completions. Because each tier is already tied to the one before it,
        // the blades completion alone lies at the end of the chain, yet every tier is still named
        // here.
        AddAutoEvent(m, MyConsts.ev_21_ho_event_complete_2, new List<string>
        {
            MyConsts.ev_21_ho_emeralds_complete,
            MyConsts.ev_21_ho_rubies_complete,
            MyConsts.ev_21_ho_sapphires_complete,
            MyConsts.ev_21_ho_diamonds_complete,
            MyConsts.ev_21_ho_blades_complete
        }, tLoc);

        // The crowns are found only after complete_2, which makes them the last step of the scene.
        AddToolFindEvent(m, MyConsts.ev_21_find_crowns, new List<string>
        {
            MyConsts.ev_21_ho_event_complete_2
        }, tLoc, MyConsts.tool_21_crowns);

        AddCollectionEvent(m, MyConsts.ev_21ho_collect_moon_2, null, tLoc);

    }

    /// <summary>
    /// Builds the treasury and four of its zooms. The room's own events are tied to events from
    /// those zooms and from level 22.
    /// </summary>
    public static void ManualLoader_21_treasury(EventManager m)
    {
        string tLoc = MyConsts.L_21_treasury;
        // The link to the second hidden-object scene is tied to ev_22_find_necklace, a level 22
        // event, and not to anything in this method.
        AddAutoEvent(m, MyConsts.ev_21_open_link_ho_2, new List<string>{MyConsts.ev_22_find_necklace}, tLoc);
        AddToolApplyEvent(m, MyConsts.ev_21_apply_light, null, tLoc, MyConsts.tool_18_light);
        // The staff and spear applies both list ev_21_all_pairs_of_symbols_find, which is
        // registered further down under the symbols zoom. ev_21_mg_enable then needs these two
        // applies plus the artifact's symbol sequence completion.
        AddToolApplyEvent(m, MyConsts.ev_21_apply_staff, new List<string> {MyConsts.ev_21_all_pairs_of_symbols_find}, tLoc, MyConsts.tool_20_staff);
        AddToolApplyEvent(m, MyConsts.ev_21_apply_spear, new List<string> {MyConsts.ev_21_all_pairs_of_symbols_find}, tLoc, MyConsts.tool_20_spear);
        AddAutoEvent(m, MyConsts.ev_21_mg_enable, new List<string> {MyConsts.ev_21_symbols_interactive_complete, MyConsts.ev_21_apply_staff, MyConsts.ev_21_apply_spear}, tLoc);
        tLoc = MyConsts.L_21_zoom_symbols;
        // Registers six symbol pair events with no list, which are combined into
        // ev_21_all_pairs_of_symbols_find below.
        AddEvent(m, MyConsts.ev_21_pair_of_symbols_1, null, tLoc);
        AddEvent(m, MyConsts.ev_21_pair_of_symbols_2, null, tLoc);
        AddEvent(m, MyConsts.ev_21_pair_of_symbols_3, null, tLoc);
        AddEvent(m, MyConsts.ev_21_pair_of_symbols_4, null, tLoc);
        AddEvent(m, MyConsts.ev_21_pair_of_symbols_5, null, tLoc);
        AddEvent(m, MyConsts.ev_21_pair_of_symbols_6, null, tLoc);
        AddAutoEvent(m, MyConsts.ev_21_all_pairs_of_symbols_find, new List<string>
        {
            MyConsts.ev_21_pair_of_symbols_1,
            MyConsts.ev_21_pair_of_symbols_2,
            MyConsts.ev_21_pair_of_symbols_3,
            MyConsts.ev_21_pair_of_symbols_4,
            MyConsts.ev_21_pair_of_symbols_5,
            MyConsts.ev_21_pair_of_symbols_6
        }, tLoc);
        tLoc = MyConsts.L_21_zoom_blue_statue;
        AddToolFindEvent(m, MyConsts.ev_21_find_screw, null, tLoc, MyConsts.tool_21_screw);
        // The necklace apply is tied to the screw find, and the skull find is tied to the necklace
        // apply, so the blue statue runs as screw, then necklace, then skull.
        AddToolApplyEvent(m, MyConsts.ev_21_apply_necklace, new List<string> {MyConsts.ev_21_find_screw}, tLoc, MyConsts.tool_22_necklace);
        AddToolFindEvent(m, MyConsts.ev_21_find_skull, new List<string> {MyConsts.ev_21_apply_necklace}, tLoc, MyConsts.tool_21_skull);
        tLoc = MyConsts.L_21_zoom_red_statue;
        // Applies the medalion found at the level 20 virgo zoom. The sphere found next is applied
        // at the artifact zoom by ev_21_apply_sphere.
        AddToolApplyEvent(m, MyConsts.ev_21_apply_medalion, null, tLoc, MyConsts.tool_20_medalion);
        AddToolFindEvent(m, MyConsts.ev_21_find_sphere, new List<string> {MyConsts.ev_21_apply_medalion}, tLoc, MyConsts.tool_21_sphere);
        tLoc = MyConsts.L_21_zoom_artifact;
        AddToolFindEvent(m, MyConsts.ev_21_find_wire_cutter_zt, null, tLoc, MyConsts.tool_21_wire_cutter_zt);
        AddToolApplyEvent(m, MyConsts.ev_21_apply_sphere, null, tLoc, MyConsts.tool_21_sphere);
        // Clicks 0 to 10 form a strict chain of eleven events: each click lists only the one
        // before it, and click 0 lists the sphere apply. Inserting a step means changing the list
        // of the click that follows it.
        AddEvent(m, MyConsts.ev_21_click_symbol_0, new List<string>{MyConsts.ev_21_apply_sphere}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_1, new List<string>{MyConsts.ev_21_click_symbol_0}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_2, new List<string>{MyConsts.ev_21_click_symbol_1}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_3, new List<string>{MyConsts.ev_21_click_symbol_2}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_4, new List<string>{MyConsts.ev_21_click_symbol_3}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_5, new List<string>{MyConsts.ev_21_click_symbol_4}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_6, new List<string>{MyConsts.ev_21_click_symbol_5}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_7, new List<string>{MyConsts.ev_21_click_symbol_6}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_8, new List<string>{MyConsts.ev_21_click_symbol_7}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_9, new List<string>{MyConsts.ev_21_click_symbol_8}, tLoc);
        AddEvent(m, MyConsts.ev_21_click_symbol_10, new List<string>{MyConsts.ev_21_click_symbol_9}, tLoc);
        // The completion lists only click 10, which through the chain stands for clicks 0 to 9 and
        // the sphere apply as well.
        AddAutoEvent(m, MyConsts.ev_21_symbols_interactive_complete, new List<string> {MyConsts.ev_21_click_symbol_10}, tLoc);
        // The crown collection is tied to the full set of symbol pairs and uses its own zoom
        // location. Like crown_17, it is hidden from hints.
        AddCollectionEvent(m, MyConsts.ev_21_find_collection_crown_20, new List<string>
        {
            MyConsts.ev_21_all_pairs_of_symbols_find
        }, MyConsts.L_21_zoom_find_collection_crown_20).IsVisibleToHint = false;

    }



    /// <summary>
    /// Sets up the treasury mini-game: a coins apply, then five events tied to it. No completion
    /// event is registered in this method.
    /// </summary>
    public static void ManualLoader_21_treasury_mg(EventManager m)
    {
        string tLoc = MyConsts.L_21_treasury_mg;

        AddToolApplyEvent(m, MyConsts.ev_21_apply_coins, null, tLoc, MyConsts.tool_21_coins);
        AddEvent(m, MyConsts.ev_21_mg_treasury, new List<string> {MyConsts.ev_21_apply_coins}, tLoc);
        // The four colour "full" events and ev_21_mg_treasury share the same single link, so none
        // of them is tied to another.
        AddEvent(m, MyConsts.ev_21_mg_treasury_grey_full, new List<string> {MyConsts.ev_21_apply_coins}, tLoc);
        AddEvent(m, MyConsts.ev_21_mg_treasury_orange_full, new List<string> {MyConsts.ev_21_apply_coins}, tLoc);
        AddEvent(m, MyConsts.ev_21_mg_treasury_yellow_full, new List<string> {MyConsts.ev_21_apply_coins}, tLoc);
        AddEvent(m, MyConsts.ev_21_mg_treasury_blue_full, new List<string> {MyConsts.ev_21_apply_coins}, tLoc);
    }

}
