using System.Collections.Generic;
using System.Linq;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EventGraphTests : GameTest
    {
        readonly List<string> errors = new List<string>();

        void OnLog(string condition, string stackTrace, LogType type)
        {
            if (type != LogType.Log && type != LogType.Warning) errors.Add(condition + "\n" + stackTrace);
        }

        [Fact]
        public void GraphBuildsFromTheGameDBWithoutError()
        {
            BootGame();
            Application.logMessageReceived += OnLog;
            PlayerDB.Instance.AddPlayerByName("Tester");
            EventManager.Instance.Init();
            var m = EventManager.Instance;
            Application.logMessageReceived -= OnLog;

            Assert.Empty(errors);
            Assert.True(m.GetAllEvents().Count > 1000, m.GetAllEvents().Count.ToString());
        }

        [Fact]
        public void EventsBecomeReadyAndCompletedAsTheirParentsComplete()
        {
            BootWithPlayer();
            var m = EventManager.Instance;
            Event E(string id) { return m.GetEvent(id); }

            Assert.True(E("00_click_comics_nanny_1").IsReady);
            Assert.True(E("00_comics_nanny_1").IsUnavailable);
            E("00_click_comics_nanny_1").Complete();
            E("00_comics_nanny_1").Complete();
            Assert.True(E("00_click_flynote").IsReady);
            E("00_click_flynote").Complete();
            Assert.True(E("00_zooms_available").IsCompleted);    // AutoEvent
            Assert.True(E("00_event_dress_element_1").IsReady);

            // Two choices in a select group: completing one disables the other; either completes the alternation.
            E("06_comics_marriage_proposal").Complete(true);
            Assert.True(E("06_click_choose_guard").CanBeCompleted);
            E("06_click_choose_fire_prince").Complete();
            Assert.True(E("06_click_choose_guard").IsReady && E("06_click_choose_guard").IsDisabled());
            E("06_click_choose_guard").Complete();
            Assert.False(E("06_click_choose_guard").IsCompleted);
            Assert.True(E("06_cutscene_SE_outro_2").IsDisabled());
            Assert.False(E("SE_final_event").IsCompleted);
            E("06_cutscene_SE_outro_1").Complete();
            Assert.True(E("SE_final_event").IsCompleted);         // AlternationAutoEvent
            Assert.True(E("ce_01_intro_fire_prince").IsReady);
        }
    }
}
