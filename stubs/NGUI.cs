// Stand-in for NGUI, the Unity UI plug-in that no registry serves. NGUI draws through Unity's
// renderer, so nothing is drawn here: the widgets keep the state the scripts set, and only the
// members the scripts call are present.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int width = 100;
    public int height = 100;
    public float alpha = 1f;
    public AnchorPoint topAnchor = new AnchorPoint();
    public AnchorPoint bottomAnchor = new AnchorPoint();

    /// <summary>
    /// Both anchors sit on one edge of their target here, so the height is their distance.
    /// </summary>
    public void UpdateAnchors()
    {
        this.height = this.topAnchor.absolute - this.bottomAnchor.absolute;
    }

    public class AnchorPoint
    {
        public int absolute;
    }
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UILabel : UIWidget
{
    public string text;
}

public class UIButton : MonoBehaviour
{
    public string normalSprite;
}

public class UIRoot : MonoBehaviour
{
    public Scaling scalingStyle = Scaling.Flexible;
    public int manualHeight;
    public int minimumHeight;
    public int maximumHeight;

    public enum Scaling
    {
        Flexible,
        FixedSize
    }
}

public class UIPanel : MonoBehaviour
{
    /// <summary>
    /// Lays out the widgets on the panel's object from their anchors.
    /// </summary>
    public void Update()
    {
        foreach (Component component in base.gameObject.Components())
        {
            UIWidget widget = component as UIWidget;
            if (widget != null)
            {
                widget.UpdateAnchors();
            }
        }
    }
}

public class UIAtlas : MonoBehaviour
{
}

public static class Localization
{
    private static Dictionary<string, string> texts;

    /// <summary>
    /// The key's text from Resources/Localization.txt beside the built library, one key,text line
    /// each; the key itself where the file has none.
    /// </summary>
    public static string Get(string key)
    {
        if (texts == null)
        {
            texts = new Dictionary<string, string>();
            string path = Path.Combine(Path.GetDirectoryName(typeof(Localization).Assembly.Location), "Resources", "Localization.txt");
            foreach (string line in File.ReadAllLines(path))
            {
                int comma = line.IndexOf(',');
                if (comma > 0)
                {
                    texts[line.Substring(0, comma)] = line.Substring(comma + 1);
                }
            }
        }
        string text;
        return texts.TryGetValue(key, out text) ? text : key;
    }
}
