namespace EscapeEngine.UILogic
{
    using UnityEngine;

    /// <summary>
    /// The mini menu popup that speaks of one product.
    /// </summary>
    public class AlertUIController : MonoBehaviour
    {
        public PurchaseIDType purchaseType;
        public UILabel caption;

        /// <summary>
        /// state_Close hides the alert; any other state shows it with that state's localized text,
        /// in which {0} stands for the product's name.
        /// </summary>
        public void SetAlertState(UIMiniMenuState state)
        {
            if (state == UIMiniMenuState.state_Close)
            {
                base.gameObject.SetActive(false);
            }
            else
            {
                this.caption.text = string.Format(Localization.Get(state.ToString()), Localization.Get(this.purchaseType.ToString()));
                base.gameObject.SetActive(true);
            }
        }
    }
}
