namespace EscapeEngine.UILogic
{
    using UnityEngine;

    /// <summary>
    /// Picks the NGUI root height from the screen's aspect ratio.
    /// </summary>
    public class UIController : MonoBehaviour
    {
        [SerializeField]
        private UIAtlas[] refAtlases;

        private void Awake()
        {
            UIRoot component = base.GetComponent<UIRoot>();
            // The enum value is the virtual height; Default is 1024 and iPhone5 is 1136.
            component.manualHeight = (int)this.AspectRatio;
        }

        private UIScreenHeight AspectRatio
        {
            get
            {
                // Each band is the target ratio ±5%; for 4:3 that is about 1.267 to 1.400.
                float num = 0.05f;
                // Height over width, so a 1136x640 screen gives 1.775 and matches the 16:9 band.
                float num2 = ((float)Screen.height) / ((float)Screen.width);
                if ((num2 < (1.3333334f + (1.3333334f * num))) && (num2 > (1.3333334f - (1.3333334f * num))))
                {
                    return UIScreenHeight.Default;
                }
                if ((num2 < (1.6f + (1.6f * num))) && (num2 > (1.6f - (1.6f * num))))
                {
                    return UIScreenHeight.iPhone5;
                }
                if ((num2 < (1.7777778f + (1.7777778f * num))) && (num2 > (1.7777778f - (1.7777778f * num))))
                {
                    return UIScreenHeight.iPhone5;
                }
                // Ratios outside every band, including 15:9, fall back to Default.
                return UIScreenHeight.Default;
            }
        }

        private static class DeviceScreeAspectRatio
        {
            public const float _15x9 = 1.6666666f;
            public const float _16x10 = 1.6f;
            public const float _16x9 = 1.7777778f;
            public const float _4x3 = 1.3333334f;
        }

        private enum DeviceScreeHeight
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
