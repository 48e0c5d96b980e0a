/*
 * Keeps an ad banner background sprite in step with the game manager's ad flag. The refresh
 * handler joins the manager's ad-change event once, runs on every enable, and leaves the event on
 * destroy.
 */
using EscapeEngine;
using System;
using UnityEngine;

public class AdPanelController : MonoBehaviour
{
    public UISprite adBanerBG;
    private GameManager manager;
    /// <summary>
    /// Guards Init so the handler is subscribed only once, even though both Start and OnEnable call
    /// it.
    /// </summary>
    private bool wasInit;

    private void Init()
    {
        if (!this.wasInit)
        {
            this.manager = MonoSingleton<GameManager>.Instance;
            this.manager.OnAdChanged += new Action(this.UpdateAdState);
            this.wasInit = true;
        }
    }

    private void OnDestroy()
    {
        if ((this.manager != null) && !this.manager.Equals(null))
        {
            this.manager.OnAdChanged -= new Action(this.UpdateAdState);
        }
    }

    private void OnEnable()
    {
        this.Init();
        this.UpdateAdState();
    }

    private void Start()
    {
        this.Init();
    }

    private void UpdateAdState()
    {
        if (this.manager.bIsAdsEnabled)
        {
            this.adBanerBG.topAnchor.absolute = 98;
            this.adBanerBG.bottomAnchor.absolute = -3;
            this.adBanerBG.enabled = true;
            this.adBanerBG.UpdateAnchors();
        }
        else
        {
            // The anchors are refreshed while the sprite is still enabled, and only then is the
            // sprite switched off.
            this.adBanerBG.topAnchor.absolute = -1;
            this.adBanerBG.bottomAnchor.absolute = -3;
            this.adBanerBG.UpdateAnchors();
            this.adBanerBG.enabled = false;
        }
    }
}
