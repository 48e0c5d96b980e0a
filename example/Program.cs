namespace Example
{
    using System;
    using EscapeEngine;
    using EscapeEngine.UILogic;
    using UnityEngine;

    /// <summary>
    /// The start: does Unity's part for the bonus menu scene and prints what a player would see.
    /// </summary>
    public static class Program
    {
        private const string Usage = "usage: Example WIDTH HEIGHT [bundle|secret]...";

        public static int Main(string[] args)
        {
            int width;
            int height;
            if ((args.Length < 2) || !int.TryParse(args[0], out width) || !int.TryParse(args[1], out height))
            {
                Console.WriteLine(Usage);
                return 2;
            }
            for (int i = 2; i < args.Length; i++)
            {
                if ((args[i] != "bundle") && (args[i] != "secret"))
                {
                    Console.WriteLine(Usage);
                    return 2;
                }
            }
            Screen.SetResolution(width, height, true);
            BonusMenuScene scene = new BonusMenuScene();
            scene.Wake();
            Print("woken", scene);
            for (int i = 2; i < args.Length; i++)
            {
                GameObject button = (args[i] == "bundle") ? scene.BundleButton : scene.secretRoomButton;
                button.SendMessage("OnClick");
                Print("tap " + args[i], scene);
            }
            return 0;
        }

        private static void Print(string moment, BonusMenuScene scene)
        {
            Console.WriteLine("== " + moment);
            Console.WriteLine("UI root height: " + scene.root.manualHeight);
            Console.WriteLine("ad panel: " + (scene.adBackground.enabled ? "shown" : "hidden") + ", height " + scene.adBackground.height);
            foreach (PackUIController tile in scene.packTiles)
            {
                Console.WriteLine(tile.name + ": \"" + tile.caption.text + "\", " + tile.GetPackState() + ", button " + tile.GetComponent<UIButton>().normalSprite);
            }
            Console.WriteLine("bundle: \"" + scene.bundleTile.caption.text + "\", " + scene.bundleTile.GetPackageInState());
            Console.WriteLine("alert: " + (scene.alert.gameObject.activeSelf ? "\"" + scene.alert.caption.text + "\"" : "hidden"));
            string buttons = "buttons active:";
            foreach (GameObject button in new GameObject[] { scene.BundleButton, scene.secretRoomButton, scene.platformButtons[0], scene.platformButtons[1], scene.platformButtons[2] })
            {
                buttons += button.activeSelf ? " " + button.name : string.Empty;
            }
            Console.WriteLine(buttons);
            Console.WriteLine("ads: " + (MonoSingleton<GameManager>.Instance.bIsAdsEnabled ? "on" : "off") + ", level: " + Application.loadedLevelName);
        }
    }
}
