/*
 * Sets the NGUI root to a fixed-size height on Awake, fitting either a base width and height or
 * the base width alone, then refreshes the start panel if one is set.
 */
using UnityEngine;

public class UIProportionController : MonoBehaviour
{
    public UIPanel startPanel;
    public float baseHeight = 640f;
    public float baseWidth = 960f;
    public ResolutionType currentUIResolution = ResolutionType.resolutionByWidthHeight;

    private void Awake()
    {
        UIRoot root = base.gameObject.GetComponent<UIRoot>();
        root.scalingStyle = UIRoot.Scaling.FixedSize;
        if (this.currentUIResolution == ResolutionType.resolutionByWidthHeight)
        {
            this.SetResolutionByWidthHeight(root);
        }
        else
        {
            this.SetResolutionByWidthOnly(root);
        }
        if (this.startPanel != null)
        {
            this.startPanel.Update();
        }
    }

    private void SetResolutionByWidthHeight(UIRoot root)
    {
        root.scalingStyle = UIRoot.Scaling.FixedSize;
        root.manualHeight = (int) this.baseHeight;
        root.maximumHeight = (int) this.baseHeight;
        root.minimumHeight = (int) this.baseHeight;
        // A screen narrower than the base 1.5 aspect keeps the full base width: 1024 by 768 gives
        // 768 / 1024 * 960 = 720, while 1136 by 640 stays at 640.
        if (((float) Screen.width / Screen.height) < (this.baseWidth / this.baseHeight))
        {
            root.manualHeight = (int) (((float) Screen.height / Screen.width) * this.baseWidth);
        }
    }

    private void SetResolutionByWidthOnly(UIRoot root)
    {
        // The height follows the width alone: 1136 by 640 gives 540.8, which is truncated to 540.
        root.manualHeight = (int) (((float) Screen.height / Screen.width) * this.baseWidth);
    }

    public enum ResolutionType
    {
        resolutionByWidthHeight,
        resolutionByWidthOnly
    }
}
