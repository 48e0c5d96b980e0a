/*
 * Exercises the bonus menu that WokenScene builds: the ad background panel, the bundle button's
 * purchase, restore and refresh paths, the bundle and pack tiles, and the secret room and platform
 * buttons. Store replies are chosen through Store.Answer and internet through
 * Application.internetReachability. Results are read back from the pack manager, GameManager, the
 * alert and the tiles.
 */
namespace EscapeEngine.Tests
{
    using System.Reflection;
    using EscapeEngine.UILogic;
    using Example;
    using UnityEngine;
    using Xunit;

    public class BonusMenuTests : SceneTest
    {
        private static PackConfigManager Packs
        {
            get
            {
                return MonoSingleton<PackConfigManager>.Instance;
            }
        }

        /// <summary>
        /// True only when packs 1, 2 and 3 are all open; pack 0 is not checked.
        /// </summary>
        private static bool PaidPacksOpen()
        {
            return Packs.GetPackByIndex(1).IsPackOpen && Packs.GetPackByIndex(2).IsPackOpen && Packs.GetPackByIndex(3).IsPackOpen;
        }

        [Fact]
        public void AdPanelFollowsAdsUntilDestroyed()
        {
            UISprite background = WokenScene().adBackground;
            Assert.True(background.enabled);
            // The anchors span 98 - (-3) = 101 units, which is the height asserted next.
            Assert.Equal(98, background.topAnchor.absolute);
            Assert.Equal(-3, background.bottomAnchor.absolute);
            Assert.Equal(101, background.height);

            // Turning the flag off takes effect with no call on the scene: the sprite disables and
            // the top anchor moves to -1, for a height of 2.
            MonoSingleton<GameManager>.Instance.bIsAdsEnabled = false;
            Assert.False(background.enabled);
            Assert.Equal(-1, background.topAnchor.absolute);
            Assert.Equal(2, background.height);

            // Once the panel is destroyed, turning ads back on must no longer re-enable it.
            Object.Destroy(background.gameObject);
            MonoSingleton<GameManager>.Instance.bIsAdsEnabled = true;
            Assert.False(background.enabled);
        }

        [Fact]
        public void BundleTapWithEverythingOpenOnlyRefreshesTheMenu()
        {
            BonusMenuScene scene = WokenScene();
            // The scene is woken before these unlocks and the ads switch, so the bundle tile still
            // shows its locked state until the tap updates it without an alert.
            Packs.UnlockPack(1);
            Packs.UnlockPack(2);
            Packs.UnlockPack(3);
            MonoSingleton<GameManager>.Instance.bIsAdsEnabled = false;
            Assert.Equal(UIPackageInState.packageIn_Lock, scene.bundleTile.GetPackageInState());

            scene.BundleButton.SendMessage("OnClick");
            Assert.Equal(UIPackageInState.packageIn_Purchased, scene.bundleTile.GetPackageInState());
            Assert.Equal(UIPackState.pack_Purchased, scene.packTiles[2].GetPackState());
            Assert.False(scene.alert.gameObject.activeSelf);
        }

        [Fact]
        public void BundleTapWithoutInternetShowsTheInternetError()
        {
            BonusMenuScene scene = WokenScene();
            // Without internet the tap shows the error alert and opens no paid pack.
            Application.internetReachability = NetworkReachability.NotReachable;
            scene.BundleButton.SendMessage("OnClick");
            Assert.True(scene.alert.gameObject.activeSelf);
            Assert.Equal("No internet connection. Try again later.", scene.alert.caption.text);
            Assert.False(PaidPacksOpen());
        }

        [Theory]
        [InlineData("AllPacks")]
        [InlineData("Pack1 Pack2 Pack3 RemoveAds")]
        public void BundleTapRestoresWhatTheStoreOwns(string owned)
        {
            // Purchases go through while the store answers Paid. Switching to Unpaid afterwards
            // means the tap below cannot succeed by buying, so the packs must open from what the
            // store already owns. The cases cover the single AllPacks product and the four
            // separate products.
            Store.Answer = Store.Reply.Paid;
            foreach (string product in owned.Split(' '))
            {
                Store.Purchase(product, delegate { }, null, null);
            }
            Store.Answer = Store.Reply.Unpaid;
            BonusMenuScene scene = WokenScene();

            scene.BundleButton.SendMessage("OnClick");
            Assert.False(scene.alert.gameObject.activeSelf);
            Assert.True(PaidPacksOpen());
            Assert.False(MonoSingleton<GameManager>.Instance.bIsAdsEnabled);
            Assert.Equal(UIPackageInState.packageIn_Purchased, scene.bundleTile.GetPackageInState());
        }

        [Theory]
        [InlineData(Store.Reply.Paid, "All packs and no ads: purchased. Thank you!")]
        [InlineData(Store.Reply.Unpaid, "The purchase failed. Try again later.")]
        [InlineData(Store.Reply.Cancelled, null)]
        public void BundleTapBuysAtTheStore(Store.Reply answer, string alertText)
        {
            BonusMenuScene scene = WokenScene();
            Store.Answer = answer;
            scene.BundleButton.SendMessage("OnClick");

            bool paid = answer == Store.Reply.Paid;
            // Every reply, Cancelled included, plays the tap clip first and leaves AllPacks as the
            // alert's purchase type even when the alert stays hidden; a null alertText means no
            // alert.
            Assert.Equal("Tap the screen", MonoSingleton<GameManager>.Instance.GetComponent<AudioSource>().played[0].name);
            Assert.Equal(PurchaseIDType.AllPacks, scene.alert.purchaseType);
            Assert.Equal(alertText != null, scene.alert.gameObject.activeSelf);
            if (alertText != null)
            {
                Assert.Equal(alertText, scene.alert.caption.text);
            }
            Assert.Equal(paid, PaidPacksOpen());
            Assert.Equal(paid, Store.IsOwned("AllPacks"));
            // Of the three replies, Paid alone unlocks the paid packs, records AllPacks as owned,
            // turns the ad background off and marks both tiles purchased.
            Assert.Equal(!paid, scene.adBackground.enabled);
            Assert.Equal(paid ? UIPackageInState.packageIn_Purchased : UIPackageInState.packageIn_Lock, scene.bundleTile.GetPackageInState());
            Assert.Equal(paid ? UIPackState.pack_Purchased : UIPackState.pack_Lock, scene.packTiles[0].GetPackState());
        }

        [Fact]
        public void BundleTileKeepsItsStateAndCaption()
        {
            AllInPackageUIController tile = WokenScene().bundleTile;
            tile.SetAllInPackageState(UIPackageInState.packageIn_Purchased);
            Assert.Equal(UIPackageInState.packageIn_Purchased, tile.GetPackageInState());
            tile.SetCaption("Bundle");
            Assert.Equal("Bundle", tile.caption.text);
            // With the caption label removed, SetCaption must return without throwing; no
            // assertion follows.
            tile.caption = null;
            tile.SetCaption("Skipped");
        }

        [Fact]
        public void PackTilesStartLockedOrPurchasedFromTheirPack()
        {
            // Only pack 2 is unlocked. Tile 0 reads Bonus pack 1, tile 2 reads Bonus pack 3 and
            // tile 1 shows Purchased, so PurchaseIDType i is expected to match pack i + 1.
            Packs.UnlockPack(2);
            PackUIController[] tiles = new PackUIController[3];
            for (int i = 0; i < 3; i++)
            {
                tiles[i] = BonusMenuScene.NewPackTile(BonusMenuScene.Inactive("Pack"), (PurchaseIDType)i);
                tiles[i].gameObject.SetActive(true);
            }
            // The sign sprite is a non-public field, so it is read by reflection.
            FieldInfo sign = typeof(PackUIController).GetField("sign", BindingFlags.Instance | BindingFlags.NonPublic);

            Assert.Equal("Bonus pack 1", tiles[0].caption.text);
            Assert.Equal("Bonus pack 3", tiles[2].caption.text);
            Assert.Equal(UIPackState.pack_Lock, tiles[0].GetPackState());
            Assert.Equal("btn_base", tiles[0].GetComponent<UIButton>().normalSprite);
            Assert.False(((UISprite)sign.GetValue(tiles[0])).enabled);

            Assert.Equal("Purchased", tiles[1].caption.text);
            Assert.Equal(UIPackState.pack_Purchased, tiles[1].GetPackState());
            Assert.Equal("btn_done", tiles[1].GetComponent<UIButton>().normalSprite);
            Assert.True(((UISprite)sign.GetValue(tiles[1])).enabled);
        }

        [Fact]
        public void SecretRoomTapLoadsTheRoomOrTheItemStatus()
        {
            BonusMenuScene scene = WokenScene();
            GameManager manager = MonoSingleton<GameManager>.Instance;
            // With no collected item the tap goes to ItemCollectionStatus, stores BonusMenu as the
            // way back from the secret room and plays exactly one clip.
            scene.secretRoomButton.SendMessage("OnClick");
            Assert.Equal("ItemCollectionStatus", Application.loadedLevelName);
            Assert.Equal("BonusMenu", manager.lastTransition[TransitionMenuType.transition_SecretRoom]);
            Assert.Single(manager.GetComponent<AudioSource>().played);

            Application.LoadLevel("BonusMenu");
            // A GameMenuController added in the reloaded scene is expected to register with
            // GameManager, and the tap still goes to ItemCollectionStatus.
            GameMenuController menu = new GameObject("GameMenu").AddComponent<GameMenuController>();
            Assert.Same(menu, manager.GameMenuController);
            scene.secretRoomButton.SendMessage("OnClick");
            Assert.Equal("ItemCollectionStatus", Application.loadedLevelName);

            // Once the item is collected, the tap sets IsSecretRoom and loads SecretRoom.
            manager.IsItemCollected = true;
            scene.secretRoomButton.SendMessage("OnClick");
            Assert.True(manager.IsSecretRoom);
            Assert.Equal("SecretRoom", Application.loadedLevelName);
        }

        [Fact]
        public void PlatformButtonsLeaveOnlyBonusActive()
        {
            GameObject[] buttons = WokenScene().platformButtons;
            Assert.False(buttons[0].activeSelf);
            Assert.True(buttons[1].activeSelf);
            Assert.False(buttons[2].activeSelf);
        }
    }
}
