using UnityEngine;

/// <summary>
/// Sets a fixed NGUI virtual height so the base layout fits the screen.
/// </summary>
public class UIProportionController : MonoBehaviour
{
    public UIPanel startPanel;
    public float baseHeight = 640f;
    public float baseWidth = 960f;
    public ResolutionType currentUIResolution = ResolutionType.resolutionByWidthHeight;

    private void Awake()
    {
        UIRoot component = base.gameObject.GetComponent<UIRoot>();
        // Fixed size is required, as both modes only set the manual height.
        component.scalingStyle = UIRoot.Scaling.FixedSize;
        if (this.currentUIResolution == ResolutionType.resolutionByWidthHeight)
        {
            this.SetResolutionByWidthHeight(component);
        }
        else
        {
            this.SetResolutionByWidthOnly(component);
        }
        if (this.startPanel != null)
        {
            // Refreshes the first panel at once so it lays out with the new height.
            this.startPanel.Update();
        }
    }

    private void SetResolutionByWidthHeight(UIRoot root)
    {
        root.scalingStyle = UIRoot.Scaling.FixedSize;
        root.manualHeight = (int) this.baseHeight;
        root.maximumHeight = (int) this.baseHeight;
        root.minimumHeight = (int) this.baseHeight;
        // Only screens narrower than the base ratio grow taller; at 4:3 the height becomes 0.75 *
        // 960 = 720.
        if ((((float) Screen.width) / ((float) Screen.height)) < (this.baseWidth / this.baseHeight))
        {
            float num = (((float) Screen.height) / ((float) Screen.width)) * this.baseWidth;
            root.manualHeight = (int) num;
        }
    }

    /// <summary>
    /// Keeps the base width always; a 16:9 screen gives 0.5625 * 960 = 540.
    /// </summary>
    private void SetResolutionByWidthOnly(UIRoot root)
    {
        float num = (((float) Screen.height) / ((float) Screen.width)) * this.baseWidth;
        root.manualHeight = (int) num;
    }

    public enum ResolutionType
    {
        resolutionByWidthHeight,
        resolutionByWidthOnly
    }
}
