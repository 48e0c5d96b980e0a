// The scripts share singletons and statics, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EscapeEngine.Tests
{
    using Example;
    using UnityEngine;

    /// <summary>
    /// Each test starts from a new game: fresh singletons, an unpaid store, internet, a 640x1136 screen.
    /// </summary>
    public abstract class SceneTest
    {
        protected SceneTest()
        {
            Object.Destroy(MonoSingleton<GameManager>.Instance.gameObject);
            Object.Destroy(MonoSingleton<PackConfigManager>.Instance.gameObject);
            Store.Reset();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Screen.SetResolution(640, 1136, true);
        }

        protected static BonusMenuScene WokenScene()
        {
            BonusMenuScene scene = new BonusMenuScene();
            scene.Wake();
            return scene;
        }
    }
}
