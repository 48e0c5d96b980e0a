namespace EscapeEngine
{
    using System;
    using System.Collections.Generic;
    using EscapeEngine.UILogic;
    using UnityEngine;

    public class GameManager : MonoSingleton<GameManager>
    {
        private bool adsEnabled = true;
        private readonly PurchaseHelper purchaseHelper = new PurchaseHelper();
        public Dictionary<TransitionMenuType, string> lastTransition = new Dictionary<TransitionMenuType, string>();
        public bool IsItemCollected;
        public bool IsSecretRoom;
        /// <summary>
        /// The loaded scene's menu controller, or null.
        /// </summary>
        public GameMenuController GameMenuController;

        public event Action OnAdChanged;

        public AudioManager AudioManager
        {
            get
            {
                return base.GetComponent<AudioManager>();
            }
        }

        /// <summary>
        /// Every change is announced through OnAdChanged.
        /// </summary>
        public bool bIsAdsEnabled
        {
            get
            {
                return this.adsEnabled;
            }
            set
            {
                this.adsEnabled = value;
                if (this.OnAdChanged != null)
                {
                    this.OnAdChanged();
                }
            }
        }

        public PurchaseHelper PurchaseHelper
        {
            get
            {
                return this.purchaseHelper;
            }
        }

        public void IsInternetAvailable(Action onAvailable, Action onNotAvailable)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                onNotAvailable();
            }
            else
            {
                onAvailable();
            }
        }

        public bool IsItemPurchased(PurchaseIDType product)
        {
            return Store.IsOwned(product.ToString());
        }
    }
}
