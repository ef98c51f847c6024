/*
 * Drives two motion minigames, the chain shooter and the rotating moon, with simulated mouse input
 * and checks their completion events and what a second scene load restores. Each class completes a
 * prerequisite event in its constructor, and xUnit builds a new instance for each fact, so the
 * event is ready before every test calls the inherited Start. Shoot aims and clicks the shooter.
 * Hold presses on one side of the moon for a set time. Matches and Angle read the state that the
 * assertions compare.
 */
using GameLogic;
using LocalMinigames;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Tests
{
    public class ZumaTests : MinigameTest
    {
        // The mirror is full: the first round of the fight is ready.
        public ZumaTests()
        {
            Event("06_fight_mg_mirror_full_1").Complete(true);
        }

        /// <summary>
        /// Screen maps world (x, y) to pixels, so Shoot(0, 2) puts the pointer at (960, 756). The
        /// default 1.5 second wait gives the shot time to fly and resolve before anything is
        /// asserted.
        /// </summary>
        static void Shoot(float x, float y, float wait = 1.5f)
        {
            UnityHost.SetMousePosition(Screen(x, y));
            Click("Shooter", wait);
        }

        /// <summary>
        /// The assertions read this ActionCounter as the number of matches made: 1 after the first
        /// hit and 0 after a miss.
        /// </summary>
        static int Matches(Zuma zuma) { return zuma.GetComponent<ActionCounter>().Counter; }

        [Fact]
        public void ShotsIntoTheChainSolveItAndTheChainStaysStillOnTheNextStart()
        {
            var zuma = Start<Zuma>(MinigameScenes.Zuma);
            // The 2.5 second run lets the chain roll in. The check for more than five items makes
            // sure the shot at (0, 2) has a chain to hit.
            UnityHost.Run(2.5f);
            Assert.True(zuma.GetComponent<ZumaController>().Items.Count > 5);
            Shoot(0, 2);
            Assert.Equal(1, Matches(zuma));
            Assert.False(Event(MinigameScenes.ZumaEvent).IsCompleted);
            UnityHost.Run(2f);
            Shoot(0, 2);
            Assert.True(Event(MinigameScenes.ZumaEvent).IsCompleted);

            // A fresh load after completion must leave the spawner disabled and no items in the
            // scene, so a solved game comes back still and empty.
            Start<Zuma>(MinigameScenes.Zuma);
            UnityHost.Run(1f);
            Assert.False(Object.FindObjectOfType<ZumaItemsSpawner>().enabled);
            Assert.Empty(Object.FindObjectsOfType<ZumaItem>());
        }

        [Fact]
        public void AMissFliesOffIntoTheDestroyerAndSkipStopsTheChain()
        {
            var zuma = Start<Zuma>(MinigameScenes.Zuma);
            UnityHost.Run(0.6f);
            Shoot(3, 2, 2.5f);
            Assert.Equal(0, Matches(zuma));
            // After a miss, no projectile may remain outside the Shooter's hierarchy.
            Assert.DoesNotContain(Object.FindObjectsOfType<ZumaItem>(), i => i.ItemType == ZumaItem.ItemTypes.Projectile && i.transform.parent.name != "Shooter");
            Skip();
            Assert.True(Event(MinigameScenes.ZumaEvent).IsCompleted);
            // The head item's position is sampled right after the skip and compared half a second
            // later, so the chain must not move once skipped.
            var head = zuma.GetComponent<ZumaController>().Items[0].transform.position;
            UnityHost.Run(0.5f);
            Assert.Equal(head, zuma.GetComponent<ZumaController>().Items[0].transform.position);
        }
    }

    public class SpriteRotatorTests : MinigameTest
    {
        public SpriteRotatorTests()
        {
            Event("17_apply_moon_puzzle_part").Complete(true);
        }

        /// <summary>
        /// Unity reports eulerAngles in the range 0 to 360, so the checks against 0 with three
        /// decimals need the moon to settle at 0 and not just under 360.
        /// </summary>
        static float Angle() { return Find("Moon").transform.rotation.eulerAngles.z; }

        [Fact]
        public void DraggingTheMoonUprightSolvesItAndItStaysUprightOnTheNextStart()
        {
            Start<SpriteRotator>(MinigameScenes.Moonface);
            // The drag runs from (1089.6, 540) to (981.6, 410.4) in pixels, with the button held
            // for two 0.1 second runs. The 0.5 seconds after release let it settle.
            UnityHost.SetMousePosition(Screen(1.2f, 0));
            UnityHost.SetMouseButton(0, true);
            UnityHost.Run(0.1f);
            UnityHost.SetMousePosition(Screen(0.2f, -1.2f));
            UnityHost.Run(0.1f);
            UnityHost.SetMouseButton(0, false);
            UnityHost.Run(0.5f);
            Assert.True(Event(MinigameScenes.MoonfaceEvent).IsCompleted);
            Assert.Equal(0f, Angle(), 3);
            Assert.False(Find("Moon").GetComponent<SpriteRotator>().enabled);

            Start<SpriteRotator>(MinigameScenes.Moonface);
            Assert.Equal(0f, Angle(), 3);
        }

        /// <summary>
        /// The press is on the horizontal centre line at world x. The 0.5 seconds after release let
        /// the moon settle before the caller asserts.
        /// </summary>
        static void Hold(float x, float seconds)
        {
            UnityHost.SetMousePosition(Screen(x, 0));
            UnityHost.SetMouseButton(0, true);
            UnityHost.Run(seconds);
            UnityHost.SetMouseButton(0, false);
            UnityHost.Run(0.5f);
        }

        [Fact]
        public void HoldingTheArrowsTurnsTheMoonAndItSettlesOnlyNearUpright()
        {
            Start<SpriteRotator>(MinigameScenes.Moonface);
            Hold(-3, 0.2f);
            // A 0.2 second hold at x = -3 leaves the moon between 100 and 115 degrees with the
            // event still open. The longer hold at x = 3 brings it back, and it settles exactly
            // upright.
            Assert.InRange(Angle(), 100f, 115f);
            Assert.False(Event(MinigameScenes.MoonfaceEvent).IsCompleted);
            Hold(3, 1.1f);
            Assert.True(Event(MinigameScenes.MoonfaceEvent).IsCompleted);
            Assert.Equal(0f, Angle(), 3);
        }
    }
}
