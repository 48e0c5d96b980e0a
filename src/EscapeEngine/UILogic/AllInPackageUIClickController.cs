/*
 * Handles a tap on the buy-everything entry. If all three packs are already open and ads are off,
 * it only refreshes the bonus menu. Otherwise it shows a loading alert, checks for internet, and
 * then either restores the AllPacks item or buys it. Restoring and a successful purchase both
 * unlock packs 1 to 3, turn ads off and refresh the bonus menu. The purchase helper's callbacks
 * move the alert through its purchased, error or closed states.
 */
namespace EscapeEngine.UILogic
{
    using System;
    using UnityEngine;

    public class AllInPackageUIClickController : MonoBehaviour
    {
        public AlertUIController alert;
        public AllInPackageUIController allIntUIController;
        public BonusMenuController bonusMenu;
        private UIPackageInState packageState;

        private void InternetErrorPurchaseCallback()
        {
            this.alert.SetAlertState(UIMiniMenuState.state_InternetError);
        }

        private void OnClick()
        {
            MonoSingleton<GameManager>.Instance.AudioManager.PlaySound("Tap the screen");
            // Local pack state decides this: with packs 1 and 2 open, pack 3 locked and ads off,
            // the purchase flow still starts.
            if (this.IsAllPurchase())
            {
                if (this.bonusMenu != null)
                {
                    this.bonusMenu.CheckSceneState();
                }
            }
            else
            {
                this.alert.purchaseType = PurchaseIDType.AllPacks;
                this.alert.SetAlertState(UIMiniMenuState.state_Loading);
                MonoSingleton<GameManager>.Instance.IsInternetAvailable(new Action(this.StartPurchase), new Action(this.InternetErrorPurchaseCallback));
            }
        }

        private void StartPurchase()
        {
            // Store records decide this, not local pack state. An owner of AllPacks, or of all
            // four separate items, whose packs are locked locally is unlocked here without a new
            // purchase.
            if ((((MonoSingleton<GameManager>.Instance.IsItemPurchased(PurchaseIDType.Pack1) && MonoSingleton<GameManager>.Instance.IsItemPurchased(PurchaseIDType.Pack2)) && MonoSingleton<GameManager>.Instance.IsItemPurchased(PurchaseIDType.Pack3)) && MonoSingleton<GameManager>.Instance.IsItemPurchased(PurchaseIDType.RemoveAds)) || MonoSingleton<GameManager>.Instance.IsItemPurchased(PurchaseIDType.AllPacks))
            {
                this.alert.SetAlertState(UIMiniMenuState.state_Close);
                MonoSingleton<PackConfigManager>.Instance.UnlockPack(1);
                MonoSingleton<PackConfigManager>.Instance.UnlockPack(2);
                MonoSingleton<PackConfigManager>.Instance.UnlockPack(3);
                MonoSingleton<GameManager>.Instance.bIsAdsEnabled = false;
                if (this.bonusMenu != null)
                {
                    this.bonusMenu.CheckSceneState();
                }
            }
            else
            {
                MonoSingleton<GameManager>.Instance.PurchaseHelper.MakePurchase(PurchaseIDType.AllPacks, new Action(this.SuccessPurchase), new Action(this.ErrorPurchase), new Action(this.CancelCallback));
            }
        }

        private void CancelCallback()
        {
            this.alert.SetAlertState(UIMiniMenuState.state_Close);
        }

        private void ErrorPurchase()
        {
            this.alert.SetAlertState(UIMiniMenuState.state_Error);
        }
      
        /// <summary>
        /// True only when packs 1, 2 and 3 are all open and ads are disabled; if any one is
        /// missing, the result is false.
        /// </summary>
        private bool IsAllPurchase()
        {
            if (((MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(1).IsPackOpen && MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(2).IsPackOpen) && MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(3).IsPackOpen) && !MonoSingleton<GameManager>.Instance.bIsAdsEnabled)
            {
                return true;
            }
            return false;
        }

        private void SuccessPurchase()
        {
            // Sets the purchase type again so the purchased alert refers to AllPacks.
            this.alert.purchaseType = PurchaseIDType.AllPacks;
            this.alert.SetAlertState(UIMiniMenuState.state_Purchased);
            this.allIntUIController.SetAllInPackageState(UIPackageInState.packageIn_Purchased);
            MonoSingleton<PackConfigManager>.Instance.UnlockPack(1);
            MonoSingleton<PackConfigManager>.Instance.UnlockPack(2);
            MonoSingleton<PackConfigManager>.Instance.UnlockPack(3);
            MonoSingleton<GameManager>.Instance.bIsAdsEnabled = false;
            if (this.bonusMenu != null)
            {
                this.bonusMenu.CheckSceneState();
            }
        }
    }
}
