using System.Linq;
using GameLogic;
using LocalMinigames;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Tests
{
    public class ZumaTests : MinigameTest
    {
        public ZumaTests()
        {
            Event("06_fight_mg_mirror_full_1").Complete(true);
        }

        static void Shoot(float x, float y, float wait = 1.5f)
        {
            UnityHost.SetMousePosition(Screen(x, y));
            Click("Shooter", wait);
        }

        static int Matches(Zuma zuma) { return zuma.GetComponent<ActionCounter>().Counter; }

        [Fact]
        public void ShotsIntoTheChainSolveItAndTheChainStaysStillOnTheNextStart()
        {
            var zuma = Start<Zuma>(MinigameScenes.Zuma);
            UnityHost.Run(2.5f);
            Assert.True(zuma.GetComponent<ZumaController>().Items.Count > 5);
            Shoot(0, 2);
            Assert.Equal(1, Matches(zuma));
            Assert.False(Event(MinigameScenes.ZumaEvent).IsCompleted);
            UnityHost.Run(2f);
            Shoot(0, 2);
            Assert.True(Event(MinigameScenes.ZumaEvent).IsCompleted);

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
            Assert.DoesNotContain(Object.FindObjectsOfType<ZumaItem>(), i => i.ItemType == ZumaItem.ItemTypes.Projectile && i.transform.parent.name != "Shooter");
            Skip();
            Assert.True(Event(MinigameScenes.ZumaEvent).IsCompleted);
            var head = zuma.GetComponent<ZumaController>().Items[0].transform.position;
            UnityHost.Run(0.5f);
            Assert.Equal(head, zuma.GetComponent<ZumaController>().Items[0].transform.position);
        }
    }
}
