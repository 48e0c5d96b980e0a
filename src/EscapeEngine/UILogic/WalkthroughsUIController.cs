namespace EscapeEngine.UILogic
{
    using UnityEngine;

    public class WalkthroughsUIController : ScrollItemUIController
    {
    }
}
