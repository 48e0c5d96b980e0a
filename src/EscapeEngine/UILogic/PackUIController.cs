/*
 * Shows one purchasable pack as locked or purchased. On Start, the purchase type Pack1, Pack2 or
 * Pack3 is mapped to pack index 1, 2 or 3, and the pack configuration's open flag picks the state.
 * SetPackState then swaps the caption text and the frame, title and button sprites together, and
 * toggles the sign.
 */
namespace EscapeEngine.UILogic
{
    using UnityEngine;

    public class PackUIController : MonoBehaviour
    {
        [SerializeField]
        private UISprite frame;
        [SerializeField]
        private UISprite frame_title;
        [SerializeField]
        public UILabel caption;
        [SerializeField]
        public UISprite packImage;
        private UIPackState packState;
        [SerializeField]
        private UISprite sign;
        public PurchaseIDType purchaseType;

        /// <summary>
        /// Width and height are read before the sprite name changes so that, when bSizeAsInPrefab
        /// is true, the prefab's size is written back afterwards.
        /// </summary>
        private void SetBackgroundImage(string imgAtlasName, bool bSizeAsInPrefab)
        {
            int width = this.packImage.width;
            int height = this.packImage.height;
            this.packImage.spriteName = imgAtlasName;
            if (bSizeAsInPrefab)
            {
                this.packImage.width = width;
                this.packImage.height = height;
            }
        }

        private void Start()
        {
            int packIndex = 0;
            switch (this.purchaseType)
            {
                case PurchaseIDType.Pack1:
                    packIndex = 1;
                    break;

                case PurchaseIDType.Pack2:
                    packIndex = 2;
                    break;

                case PurchaseIDType.Pack3:
                    packIndex = 3;
                    break;
            }
            // Any other purchase type leaves the index at 0, so no state is applied and the
            // prefab's visuals stay as they are.
            if (packIndex != 0)
            {
                if (MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(packIndex).IsPackOpen)
                {
                    this.SetPackState(UIPackState.pack_Purchased);
                }
                else
                {
                    this.SetPackState(UIPackState.pack_Lock);
                }
            }
        }

        public UIPackState GetPackState()
        {
            return this.packState;
        }

        public void SetCaption(string strCaption)
        {
            this.caption.text = strCaption;
        }

        public void SetPackState(UIPackState newState)
        {
            this.packState = newState;
            Vector3 localPosition = this.caption.transform.localPosition;
            // A UIButton is required on this object. Its normal sprite is kept equal to the title
            // sprite so the button returns to the same look after hover or press.
            UIButton button = base.gameObject.GetComponent<UIButton>();
            switch (newState)
            {
                case UIPackState.pack_Lock:
                    // Only the three pack types get a localized name; for any other type the
                    // caption keeps its previous text.
                    switch (this.purchaseType)
                    {
                        case PurchaseIDType.Pack1:
                            this.caption.text = Localization.Get("bonus_pack_1");
                            break;

                        case PurchaseIDType.Pack2:
                            this.caption.text = Localization.Get("bonus_pack_2");
                            break;

                        case PurchaseIDType.Pack3:
                            this.caption.text = Localization.Get("bonus_pack_3");
                            break;
                    }
                    this.frame.spriteName = "frame_active";
                    this.frame_title.spriteName = "btn_base";
                    button.normalSprite = "btn_base";
                    this.sign.enabled = false;
                    break;

                case UIPackState.pack_Purchased:
                    // Every purchased pack shows the same localized purchased caption, whatever
                    // its type.
                    this.caption.text = Localization.Get("purchased");
                    this.frame.spriteName = "frame_done";
                    this.frame_title.spriteName = "btn_done";
                    button.normalSprite = "btn_done";
                    this.sign.enabled = true;
                    break;
            }
        }
    }
}
