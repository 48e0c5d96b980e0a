/*
 * In Awake, deactivates its own object when it is marked as the more-games or Facebook button, and
 * leaves the bonus button active.
 */
namespace EscapeEngine.UILogic
{
    using UnityEngine;

    public class UIButtonPlatformChecker : MonoBehaviour
    {
        public UIButtonType currentButtonType = UIButtonType.btn_Bonus;

        private void Awake()
        {
            switch (this.currentButtonType)
            {
                case UIButtonType.btn_Bonus:
                    break;

                case UIButtonType.btn_MoreGames:
                    base.gameObject.SetActive(false);
                    break;

                case UIButtonType.btn_Facebook:
                    base.gameObject.SetActive(false);
                    break;
            }
        }

        /// <summary>
        /// The values are 0, 1 and 2 in declaration order, so reordering them would change which
        /// type a saved field holds.
        /// </summary>
        public enum UIButtonType
        {
            btn_MoreGames,
            btn_Bonus,
            btn_Facebook
        }
    }
}
