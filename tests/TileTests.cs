/*
 * Tests the scroll tiles and pack items by building each on an inactive object, wiring its sprites
 * and label, and checking sprite names, visibility and alpha after each state change. The last
 * test taps a pack item and reads the loaded level and PackConfigManager's current pack index.
 */
namespace EscapeEngine.Tests
{
    using EscapeEngine.UILogic;
    using Example;
    using UnityEngine;
    using Xunit;

    public class TileTests : SceneTest
    {
        /// <summary>
        /// The sprites are written into the caller's array in field-name order, so sprites[0] is
        /// frame, [1] caption_frame, [2] sign and [3] levelImage; the array needs at least four
        /// slots.
        /// </summary>
        private static T ScrollTile<T>(UISprite[] sprites) where T : ScrollItemUIController, new()
        {
            GameObject gameObject = BonusMenuScene.Inactive("Tile");
            gameObject.AddComponent<UIButton>();
            T tile = gameObject.AddComponent<T>();
            string[] fields = new string[] { "frame", "caption_frame", "sign", "levelImage" };
            for (int i = 0; i < fields.Length; i++)
            {
                sprites[i] = gameObject.AddComponent<UISprite>();
                BonusMenuScene.Serialize(tile, fields[i], sprites[i]);
            }
            BonusMenuScene.Serialize(tile, "caption", gameObject.AddComponent<UILabel>());
            // The tile is switched on only after all its fields are wired.
            gameObject.SetActive(true);
            return tile;
        }

        /// <summary>
        /// Sets the three sprites and the pack index before activating the item.
        /// </summary>
        private static UIPackItemController PackItem(int packIndex)
        {
            GameObject gameObject = BonusMenuScene.Inactive("PackItem");
            UIPackItemController item = gameObject.AddComponent<UIPackItemController>();
            item.ribbonSprite = gameObject.AddComponent<UISprite>();
            item.ribbonCloseCrossSprite = gameObject.AddComponent<UISprite>();
            item.circleMaskSprite = gameObject.AddComponent<UISprite>();
            item.PackIndex = packIndex;
            gameObject.SetActive(true);
            return item;
        }

        /// <summary>
        /// Close and Lock share frame and button sprites and differ only in the sign; Open and
        /// Close leave the sign unnamed and hidden.
        /// </summary>
        [Theory]
        [InlineData(UIScrollItemState.item_Complete, "frame_done", "btn_done", "done", true)]
        [InlineData(UIScrollItemState.item_Open, "frame_active", "btn_base", null, false)]
        [InlineData(UIScrollItemState.item_Close, "frame_lock", "btn_lock", null, false)]
        [InlineData(UIScrollItemState.item_Lock, "frame_lock", "btn_lock", "lock", true)]
        [InlineData(UIScrollItemState.item_Hidden, "frame_lock", "btn_lock", "lock", true)]
        public void LevelTileShowsEachState(UIScrollItemState state, string frame, string button, string sign, bool signShown)
        {
            UISprite[] sprites = new UISprite[4];
            LevelUIController tile = ScrollTile<LevelUIController>(sprites);
            tile.SetItemState(state);
            Assert.Equal(state, tile.GetItemState());
            Assert.Equal(frame, sprites[0].spriteName);
            Assert.Equal(button, sprites[1].spriteName);
            // The caption frame sprite and the button's normal sprite are expected to carry the
            // same name.
            Assert.Equal(button, tile.GetComponent<UIButton>().normalSprite);
            Assert.Equal(sign, sprites[2].spriteName);
            Assert.Equal(signShown, sprites[2].enabled);
        }

        [Fact]
        public void WalkthroughTileSwapsItsImageKeepingThePrefabSize()
        {
            UISprite[] sprites = new UISprite[4];
            WalkthroughsUIController tile = ScrollTile<WalkthroughsUIController>(sprites);
            sprites[3].width = 300;
            // Width is set to 300 first, so the assertion shows that swapping with true kept the
            // existing size.
            tile.SetBackgroundImage("walkthrough_2", true);
            Assert.Equal("walkthrough_2", sprites[3].spriteName);
            Assert.Equal(300, sprites[3].width);
            tile.SetItemCaption("Level 2");
            // The caption label is the only UILabel on the object, so GetComponent finds it.
            Assert.Equal("Level 2", tile.GetComponent<UILabel>().text);
        }

        [Fact]
        public void PackItemLooksClosedOpenOrComplete()
        {
            // A fresh pack 1 item shows the closed ribbon with its cross, and the open mask at
            // alpha 0.1.
            UIPackItemController item = PackItem(1);
            Assert.Equal("ribbon_close", item.ribbonSprite.spriteName);
            Assert.True(item.ribbonCloseCrossSprite.enabled);
            Assert.Equal("circle_mask_open", item.circleMaskSprite.spriteName);
            Assert.Equal(0.1f, item.circleMaskSprite.alpha);

            // Opening hides the cross and raises the mask alpha to 0.4; completing swaps in the
            // complete mask at alpha 1.
            item.SetItemState(true, false);
            Assert.Equal("ribbon_open", item.ribbonSprite.spriteName);
            Assert.False(item.ribbonCloseCrossSprite.enabled);
            Assert.Equal(0.4f, item.circleMaskSprite.alpha);

            item.SetItemState(true, true);
            Assert.Equal("circle_mask_complete", item.circleMaskSprite.spriteName);
            Assert.Equal(1f, item.circleMaskSprite.alpha);
        }

        [Fact]
        public void PackItemTapEntersOnlyAnOpenPack()
        {
            Application.LoadLevel("PackMenu");
            UIPackItemController item = PackItem(2);
            // Before pack 2 is unlocked, the tap stays on PackMenu and leaves the current pack
            // index at 0; after unlocking, it loads SelectLevelMenu with index 2.
            item.gameObject.SendMessage("OnClick");
            Assert.Equal("PackMenu", Application.loadedLevelName);
            Assert.Equal(0, MonoSingleton<PackConfigManager>.Instance.ActualPackIndex);

            MonoSingleton<PackConfigManager>.Instance.UnlockPack(2);
            item.gameObject.SendMessage("OnClick");
            Assert.Equal("SelectLevelMenu", Application.loadedLevelName);
            Assert.Equal(2, MonoSingleton<PackConfigManager>.Instance.ActualPackIndex);
        }
    }
}
