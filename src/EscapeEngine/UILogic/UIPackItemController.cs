/*
 * Shows one pack in a pack list, with a ribbon, cross and circle mask that reflect whether the
 * pack is open and complete, and opens the level menu for it on a tap. Its state starts closed on
 * Awake; callers set the pack index, name and state afterwards.
 */
namespace EscapeEngine.UILogic
{
    using UnityEngine;

    public class UIPackItemController : MonoBehaviour
    {
        private bool isComplete;
        private bool isOpen;
        public UISprite gameImageSprite;
        public UISprite circleMaskSprite;
        public UILabel packNameLabel;
        private int packIndex;
        public UISprite ribbonCloseCrossSprite;
        public UISprite ribbonSprite;
        private string txtCircleMaskCompleteSpriteName = "circle_mask_complete";
        private string txtCircleMaskOpenSpriteName = "circle_mask_open";
        private string txtCloseRibbonSpriteName = "ribbon_close";
        private string txtOpenRibbonSpriteName = "ribbon_open";

        private void Awake()
        {
            // Applies the closed look before any caller sets a real state.
            this.SetItemState(false, false);
        }

        public bool IsPackComplete()
        {
            return this.isComplete;
        }

        public bool IsPackOpen()
        {
            return this.isOpen;
        }

        public void OnClick()
        {
            // The click checks the pack configuration's live open flag, not the isOpen field set
            // by SetItemState, so the two can disagree.
            if (MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(this.packIndex).IsPackOpen)
            {
                // PackIndex must be assigned beforehand; until then it is 0, and pack 0 is the one
                // looked up and stored.
                MonoSingleton<PackConfigManager>.Instance.ActualPackIndex = this.packIndex;
                Application.LoadLevel("SelectLevelMenu");
            }
        }

        public int PackIndex
        {
            get
            {
                return this.packIndex;
            }
            set
            {
                this.packIndex = value;
            }
        }

        public string PackName
        {
            get
            {
                return this.packNameLabel.text;
            }
            set
            {
                this.packNameLabel.text = value;
            }
        }

        public void SetItemState(bool bIsOpen, bool bIsComplete)
        {
            this.isOpen = bIsOpen;
            this.isComplete = bIsComplete;
            // Open: open ribbon, no cross, and either the open mask at 0.4 alpha or, once
            // complete, the complete mask at full alpha. Closed: closed ribbon, cross shown and
            // the open mask at 0.1 alpha, whatever bIsComplete says.
            if (this.isOpen)
            {
                this.ribbonSprite.spriteName = this.txtOpenRibbonSpriteName;
                this.ribbonCloseCrossSprite.enabled = false;
                if (!this.isComplete)
                {
                    this.circleMaskSprite.spriteName = this.txtCircleMaskOpenSpriteName;
                    this.circleMaskSprite.alpha = 0.4f;
                }
                else
                {
                    this.circleMaskSprite.spriteName = this.txtCircleMaskCompleteSpriteName;
                    this.circleMaskSprite.alpha = 1f;
                }
            }
            else
            {
                this.ribbonSprite.spriteName = this.txtCloseRibbonSpriteName;
                this.ribbonCloseCrossSprite.enabled = true;
                this.circleMaskSprite.spriteName = this.txtCircleMaskOpenSpriteName;
                this.circleMaskSprite.alpha = 0.1f;
            }
        }
    }
}
