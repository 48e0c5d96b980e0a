/*
 * Chooses the NGUI root's manual height on Awake from the screen's height-to-width ratio. A ratio
 * within 5% of 4:3 gives 1024, within 5% of 16:10 or 16:9 gives 1136, and anything else gives
 * 1024.
 */
namespace EscapeEngine.UILogic
{
    using UnityEngine;

    public class UIController : MonoBehaviour
    {
        [SerializeField]
        private UIAtlas[] refAtlases;

        private void Awake()
        {
            UIRoot root = base.GetComponent<UIRoot>();
            // The enum value is the height in UI units, so the cast yields 1024 or 1136.
            root.manualHeight = (int)this.AspectRatio;
        }

        private UIScreenHeight AspectRatio
        {
            get
            {
                float tolerance = 0.05f;
                // Height over width: a 640 by 1136 portrait screen gives 1.775, inside the 16:9
                // band of about 1.689 to 1.867, so the height is 1136. A 768 by 1024 screen gives
                // 1.333 and a height of 1024.
                float ratio = (float)Screen.height / Screen.width;
                if ((ratio < (DeviceScreenAspectRatio._4x3 + (DeviceScreenAspectRatio._4x3 * tolerance))) && (ratio > (DeviceScreenAspectRatio._4x3 - (DeviceScreenAspectRatio._4x3 * tolerance))))
                {
                    return UIScreenHeight.Default;
                }
                // The 16:10 band ends at 1.68 and the 16:9 band begins at about 1.689, so the two
                // bands do not overlap.
                if ((ratio < (DeviceScreenAspectRatio._16x10 + (DeviceScreenAspectRatio._16x10 * tolerance))) && (ratio > (DeviceScreenAspectRatio._16x10 - (DeviceScreenAspectRatio._16x10 * tolerance))))
                {
                    return UIScreenHeight.iPhone5;
                }
                if ((ratio < (DeviceScreenAspectRatio._16x9 + (DeviceScreenAspectRatio._16x9 * tolerance))) && (ratio > (DeviceScreenAspectRatio._16x9 - (DeviceScreenAspectRatio._16x9 * tolerance))))
                {
                    return UIScreenHeight.iPhone5;
                }
                // Ratios outside every band fall back to Default; 15:9 lies inside the 16:10 band.
                return UIScreenHeight.Default;
            }
        }

        private static class DeviceScreenAspectRatio
        {
            public const float _15x9 = 1.6666666f;
            public const float _16x10 = 1.6f;
            public const float _16x9 = 1.7777778f;
            public const float _4x3 = 1.3333334f;
        }

        private enum DeviceScreenHeight
        {
            iPad2 = 1024,
            iPadRetina = 2048,
            iPhone4 = 960,
            iPhone5 = 1136
        }

        private enum UIScreenHeight
        {
            Default = 1024,
            iPhone5 = 1136
        }
    }
}
