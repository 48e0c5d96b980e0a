/*
 * Switches a scroll list item between five visual states. Each state sets the frame, caption frame
 * and button sprites together and chooses whether a sign is shown. Subclasses reuse this
 * unchanged, and callers set the caption and picture through SetItemCaption and
 * SetBackgroundImage.
 */
namespace EscapeEngine.UILogic
{
    using UnityEngine;

    public class ScrollItemUIController : MonoBehaviour
    {
        [SerializeField]
        private UISprite caption_frame;
        [SerializeField]
        private UILabel caption;
        [SerializeField]
        private UISprite frame;
        [SerializeField]
        private UISprite levelImage;
        [SerializeField]
        private UISprite sign;
        /// <summary>
        /// Starts as item_Close, but no sprites are applied until SetItemState is called.
        /// </summary>
        private UIScrollItemState itemState = UIScrollItemState.item_Close;

        public UIScrollItemState GetItemState()
        {
            return this.itemState;
        }

        public void SetBackgroundImage(string imgAtlasName, bool bSizeAsInPrefab)
        {
            // The size is captured before the sprite changes so that bSizeAsInPrefab can restore
            // it afterwards.
            int width = this.levelImage.width;
            int height = this.levelImage.height;
            this.levelImage.spriteName = imgAtlasName;
            if (bSizeAsInPrefab)
            {
                this.levelImage.width = width;
                this.levelImage.height = height;
            }
        }

        public void SetItemCaption(string strCaption)
        {
            this.caption.text = strCaption;
        }

        public void SetItemState(UIScrollItemState currentState)
        {
            this.itemState = currentState;
            // A UIButton on the same object is required. Its normal sprite mirrors the caption
            // frame so the button's idle look matches the state.
            UIButton button = base.gameObject.GetComponent<UIButton>();
            switch (this.itemState)
            {
                case UIScrollItemState.item_Complete:
                    this.frame.spriteName = "frame_done";
                    this.caption_frame.spriteName = "btn_done";
                    button.normalSprite = "btn_done";
                    this.sign.spriteName = "done";
                    this.sign.enabled = true;
                    break;

                case UIScrollItemState.item_Open:
                    this.frame.spriteName = "frame_active";
                    this.caption_frame.spriteName = "btn_base";
                    button.normalSprite = "btn_base";
                    this.sign.enabled = false;
                    break;

                case UIScrollItemState.item_Close:
                    // Close and Lock use the same locked sprites; Close hides the sign, while Lock
                    // shows the lock sign.
                    this.frame.spriteName = "frame_lock";
                    this.caption_frame.spriteName = "btn_lock";
                    button.normalSprite = "btn_lock";
                    this.sign.enabled = false;
                    break;

                case UIScrollItemState.item_Lock:
                    this.frame.spriteName = "frame_lock";
                    this.caption_frame.spriteName = "btn_lock";
                    button.normalSprite = "btn_lock";
                    // The sign's sprite name is set in each case that shows it, because Complete
                    // uses "done" and Lock uses "lock" on the same sign.
                    this.sign.spriteName = "lock";
                    this.sign.enabled = true;
                    break;

                case UIScrollItemState.item_Hidden:
                    // Hidden looks identical to Lock.
                    this.frame.spriteName = "frame_lock";
                    this.caption_frame.spriteName = "btn_lock";
                    button.normalSprite = "btn_lock";
                    this.sign.spriteName = "lock";
                    this.sign.enabled = true;
                    break;
            }
        }
    }
}
