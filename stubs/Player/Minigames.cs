// Part of the Unity player stand-in: the minigame scenes, written as code as their scene files would
// hold them (scenes are engine assets). Each scene is a playfield of a minigame container of the
// event graph holding one minigame bound to an event of that container, so the minigame is started
// by its LongActionController when the event is ready. No art: sprites are left empty.
using GameLogic;
using LocalMinigames;
using LocalMinigames.Birds;
using LocalMinigames.Lock;
using LocalMinigames.Mirror;
using LocalMinigames.Scales;
using Minigames;
using UnityEngine;
using UnityEngine.UI;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class MinigameScenes
    {
        // Scene name (the container) -> the minigame event it holds.
        public const string Swapper = "02_MG", SwapperEvent = "02_Minigame_Swapper";
        public const string Birds = "02_MG_BIRDS", BirdsEvent = "02_MG_BIRDS_MD";
        public const string SwapperWithSpace = "ce_07_portrait_mg", SwapperWithSpaceEvent = "ce_07_portrait_mg_complete";
        public const string TypedSwapper = "21_treasury_mg", TypedSwapperEvent = "21_mg_treasury";
        public const string Scales = "13_lab_mg", ScalesEvent = "13_start_mg";

        public static void Register()
        {
            UnityHost.RegisterScene(Swapper, BuildSwapper);
            UnityHost.RegisterScene(SwapperWithSpace, BuildSwapperWithSpace);
            UnityHost.RegisterScene(TypedSwapper, BuildTypedSwapper);
            UnityHost.RegisterScene(Scales, BuildScales);
        }

        static Transform Playfield()
        {
            var root = Object("Playfield");
            Add<global::Playfield>(root);
            return root.transform;
        }

        static GameObject At(string name, Transform parent, float x, float y)
        {
            var go = Object(name, parent);
            go.transform.localPosition = new Vector3(x, y, 0);
            return go;
        }

        /// <summary>A clickable sprite: renderer and collider.</summary>
        static GameObject Sprite(string name, Transform parent, float x = 0, float y = 0)
        {
            var go = At(name, parent, x, y);
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<BoxCollider2D>();
            return go;
        }

        /// <summary>The minigame object: its event watcher, long action and the minigame with its save.</summary>
        static T Minigame<T>(Transform parent, string eventId, string saveKey, string startingSaveValue, params object[] fields) where T : Minigame
        {
            var go = Object(typeof(T).Name, parent);
            Add<EventWatcher>(go, "eventID", eventId);
            Add<LongActionController>(go);
            var minigame = Add<T>(go, fields);
            Set(minigame, "saveKey", saveKey, "startingSaveValue", startingSaveValue);
            return minigame;
        }

        static TCell[] Cells<TCell>(Transform parent, int count) where TCell : SwapperCell
        {
            var cells = new TCell[count];
            for (int i = 0; i < count; i++)
                cells[i] = Add<TCell>(At("Cell" + i, parent, i * 1.5f, 0), "ID", i);
            return cells;
        }

        /// <summary>A swapper piece on its cell, with the mover that slides it and a highlight that takes clicks.</summary>
        static T Item<T>(SwapperCell cell, int id, params object[] fields) where T : SwapperItem
        {
            var go = Object("Item" + id, cell.transform);
            Add<ItemMover>(go);
            Add<Highlighter>(Sprite("Highlight", go.transform));
            var item = Add<T>(go, fields);
            item.ID = id;
            return item;
        }

        // Three pictures in a row, any two swap places.
        public static void BuildSwapper()
        {
            var swapper = Minigame<Swapper>(Playfield(), SwapperEvent, "02_MG_SWAPPER", "0;1;1;2;2;0");
            var cells = Cells<SwapperCell>(swapper.transform, 3);
            for (int i = 0; i < 3; i++)
                Item<SwapperItem>(cells[i], i);
            var rotator = Add<SwapperItemRotator>(Object("Rotator", swapper.transform), "swapper", swapper);
            foreach (var item in swapper.GetComponentsInChildren<SwapperItem>())
            {
                // Two turns of each picture, the one shown now turns it on a click.
                var upright = Object("Upright", item.transform);
                Add<SpriteVisibilityElement>(upright);
                Add<SpriteVisibilityElement>(Object("Turned", item.transform));
            }
        }

        // A sliding puzzle of a row of three cells: the pictures slide into the empty cell next to them.
        public static void BuildSwapperWithSpace()
        {
            var field = Playfield();
            var swapper = Minigame<SwapperWithSpace>(field, SwapperWithSpaceEvent, "CE_07_PORTRAIT", "0;1;1;2;2;0");
            var cells = Cells<SwapperCell>(swapper.transform, 3);
            for (int i = 0; i < 3; i++)
                cells[i].neighbours = i == 1 ? new[] { cells[0], cells[2] } : new[] { cells[1] };
            Item<SwapperItem>(cells[0], 0);
            Item<SwapperItem>(cells[1], 1);
            Set(swapper, "emptyItem", Item<SwapperItem>(cells[2], 2));
        }

        // Coins of two kinds sorted into two pairs of cells.
        public static void BuildTypedSwapper()
        {
            var swapper = Minigame<Swapper>(Playfield(), TypedSwapperEvent, "21_TREASURY", "0;0;1;2;2;1;3;3");
            var cells = Cells<TypedSwapperCell>(swapper.transform, 4);
            for (int i = 0; i < 4; i++)
            {
                cells[i].typeID = i / 2;
                cells[i].groupNeighbours = new[] { cells[i ^ 1] };
                Item<TypedSwapperItem>(cells[i], i, "typeID", i / 2);
            }
        }

        // Weights on two pans of two cells each; the scales tilt toward the heavier pan and the
        // puzzle is solved when they balance.
        public static void BuildScales()
        {
            var swapper = Minigame<Swapper>(Playfield(), ScalesEvent, "13_SCALES", "0;0;1;1;2;2;3;3");
            var cells = Cells<ValueSwapperCell>(swapper.transform, 4);
            var tilt = Object("Tilt", swapper.transform);
            var rotator = Add<ScalesRotator>(tilt, "minigame", swapper, "leftScalepans", cells[0], "rightScalepans", cells[2],
                "rotatorToLeft", Object("ToLeft", tilt.transform), "rotatorToRight", Object("ToRight", tilt.transform),
                "rotatorToCenterFromLeft", Object("CentreFromLeft", tilt.transform), "rotatorToCenterFromRight", Object("CentreFromRight", tilt.transform));
            for (int i = 0; i < 4; i++)
            {
                cells[i].groupNeighbours = new[] { cells[i ^ 1] };
                Item<ValueSwapperItem>(cells[i], i, "value", i + 1, "onMoveFinishedActionsHolder", tilt);
            }
        }
    }
}
