/*
 * Each frame, reads player state from PlayerManager and GameSettings and mirrors it on the HUD.
 * Nitro, health and coin icons pulse to 2.5 times a stored rest scale when their watched value
 * changes, then ease back. The HP circle and speed bar move by scrolling their texture offsets,
 * and the speedometer text shows forward velocity. Start must capture the rest scale from the coin
 * icon before Update uses it.
 */
using UnityEngine;

public class HudManager : SingletonBehaviour<HudManager> {
    public VelocityText speed;

    public GameObject coinIcon;
    public GameObject nitroIcon;
    public GameObject healthIcon;
    public GameObject speedBar;
    public GameObject hpCircleBar;

    public GameObject hud;

    /// <summary>
    /// A single rest scale taken from the coin icon; all three icons pulse from and ease back to
    /// this value.
    /// </summary>
    private Vector3 IconScale;

    public bool sunset;
    private int coinPrv = 0;
    private int nitroPrv;
    /// <summary>
    /// Last seen values; a mismatch triggers a pulse. Since healthPrv starts at 0, a nonzero health
    /// pulses its icon on the first frame.
    /// </summary>
    private int healthPrv;

    public void HudSetActive(bool active)
    {
        hud.SetActive(active);
    }

	void Start () {
        coinPrv = 0;
        healthPrv = 0;
        IconScale = coinIcon.transform.localScale;
    }
	
	void Update () {
        // nitro icon
        if (nitroPrv != (int)(PlayerManager.instance.Nitro.getNitro() + 0.5f))
        {
            nitroPrv = (int)(PlayerManager.instance.Nitro.getNitro() + 0.5f);
            nitroIcon.transform.localScale = IconScale * 2.5f;
        }
        else
        {
            // Moving 4 * deltaTime of the remaining gap each frame gives an exponential ease; at
            // 60 fps that is about 6.7% per frame.
            nitroIcon.transform.localScale = Vector3.Lerp(nitroIcon.transform.localScale, IconScale, 4 * Time.deltaTime);
        }

        // HP
        hpCircleBar.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f - 0.5f * ((1 - PlayerManager.instance.damage) / 2.85f), 0));
        // Color.Lerp clamps its factor, so with damage * 10 the bar is fully red from damage 0.1
        // upward.
        hpCircleBar.renderer.material.SetColor("_Color", Color.Lerp(new Color(0, 1, 0.75f, 1), Color.red, PlayerManager.instance.damage * 10));

        float alpha = 1;
        // Above 0.4 damage this value swings between -0.3 and 0.7 once per second; it feeds the
        // green and blue channels, so the icon flashes toward red.
        if (PlayerManager.instance.damage > 0.4f)
            alpha = Mathf.Sin(Time.time * 2.0f * Mathf.PI) / 2 + 0.2f;

        healthIcon.renderer.material.SetColor("_Color", new Color(1, alpha, alpha, 1));

        if (healthPrv != GameSettings.health)
        {
            healthPrv = GameSettings.health;
            healthIcon.transform.localScale = IconScale * 2.5f;
        }
        else
        {
            healthIcon.transform.localScale = Vector3.Lerp(healthIcon.transform.localScale, IconScale, 4 * Time.deltaTime);
        }

        // coin icon
        if (PlayerManager.Score.collected)
        {
            PlayerManager.Score.collected = false;
            coinIcon.transform.localScale = IconScale * 2.5f;
        }
        else
        {
            coinIcon.transform.localScale = Vector3.Lerp(coinIcon.transform.localScale, IconScale, 4 * Time.deltaTime);
        }


        // speedometer
        speed.speed = Mathf.Max(0, PlayerManager.instance.player.rigidbody.velocity.z);
        speed.updateText();

        // speed bar
        speedBar.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f - 0.5f * (PlayerManager.instance.carMovement.speed) * 0.005f, 0));
    }
}
