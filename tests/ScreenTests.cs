/*
 * Tests how the UI root height is picked from the screen resolution, both by the bonus menu scene
 * and by a UIProportionController on its own root. That controller is expected to switch the root
 * to fixed-size scaling without resizing the start panel.
 */
namespace EscapeEngine.Tests
{
    using EscapeEngine.UILogic;
    using Example;
    using UnityEngine;
    using Xunit;

    public class ScreenTests : SceneTest
    {
        /// <summary>
        /// Each case pairs a resolution with the expected manual height; for example, 800x1280
        /// gives 1136 and 600x1200 gives 1024.
        /// </summary>
        [Theory]
        [InlineData(768, 1024, 1024)]
        [InlineData(800, 1280, 1136)]
        [InlineData(640, 1136, 1136)]
        [InlineData(600, 1200, 1024)]
        public void RootHeightFollowsTheAspectRatio(int width, int height, int rootHeight)
        {
            Screen.SetResolution(width, height, true);
            Assert.Equal(rootHeight, WokenScene().root.manualHeight);
        }

        [Theory]
        [InlineData(UIProportionController.ResolutionType.resolutionByWidthHeight, 1024, 768, 720)]
        [InlineData(UIProportionController.ResolutionType.resolutionByWidthHeight, 1136, 640, 640)]
        [InlineData(UIProportionController.ResolutionType.resolutionByWidthOnly, 1920, 1080, 540)]
        public void FixedHeightFollowsTheWidth(UIProportionController.ResolutionType mode, int width, int height, int rootHeight)
        {
            Screen.SetResolution(width, height, true);
            GameObject panel = new GameObject("StartPanel");
            UISprite widget = panel.AddComponent<UISprite>();
            // The anchors 10 and -10 make a 20-unit widget, and its height must still be 20 after
            // the controller runs.
            widget.topAnchor.absolute = 10;
            widget.bottomAnchor.absolute = -10;
            // The root stays inactive until its mode and start panel are set, and is switched on
            // last.
            GameObject gameObject = BonusMenuScene.Inactive("UI Root");
            UIRoot root = gameObject.AddComponent<UIRoot>();
            UIProportionController controller = gameObject.AddComponent<UIProportionController>();
            controller.currentUIResolution = mode;
            controller.startPanel = panel.AddComponent<UIPanel>();
            gameObject.SetActive(true);

            Assert.Equal(UIRoot.Scaling.FixedSize, root.scalingStyle);
            Assert.Equal(rootHeight, root.manualHeight);
            Assert.Equal(20, widget.height);
        }
    }
}
