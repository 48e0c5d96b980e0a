/*
 * Holds the purchase state of the all-in package entry and sets its caption. Setting a state only
 * records it, and GetPackageInState returns the enum's default value until a state has been set.
 */
namespace EscapeEngine.UILogic
{
    using UnityEngine;

    public class AllInPackageUIController : MonoBehaviour
    {
        [SerializeField]
        public UILabel caption;
        private UIPackageInState packageInState;

        private void Start()
        {
        }

        public UIPackageInState GetPackageInState()
        {
            return this.packageInState;
        }

        public void SetAllInPackageState(UIPackageInState newState)
        {
            this.packageInState = newState;
            switch (newState)
            {
                case UIPackageInState.packageIn_Lock:
                    break;
                case UIPackageInState.packageIn_Purchased:
                    break;
            }
        }

        public void SetCaption(string strCaption)
        {
            // A missing caption label is ignored rather than failing.
            if (this.caption != null)
            {
                this.caption.text = strCaption;
            }
        }
    }
}
