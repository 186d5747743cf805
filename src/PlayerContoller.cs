/*
 * Handles firing and the fire-rate upgrade for the player, and keeps its settings in PlayerPrefs:
 * the selected ammo type, the auto or semi flag, the ammo count for each type, the fire rate and
 * its level. A fire button calls Shoot. In semi mode Shoot fires once; in auto mode it schedules
 * GunShoot to repeat every fireRate seconds until StopShooting or ToggleSemiOn cancels it. Ammo is
 * checked through PlayerPrefs keys but spent through fields of the same name on purchasingManager.
 * Running out pauses the game behind a panel that ResumeGame or GoToShop closes, and Update
 * refreshes labels, button states and music muting each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerContoller : MonoBehaviour
{
    
    public ShopManager shopManager;
    public PurchasingManager purchasingManager;
    public float rotationSpeed = 450f;
    public PlayerStats playerStats;
    Quaternion targetRotation;
    CharacterController controller;
    Camera cam;


    public Button AutoCheck;
    public Button SemiCheck;
    bool Auto;
    public GameObject NoAmmoSelectedPanel;
    public AudioSource Music;
    /// <summary>
    /// Upgrade level, starting at 1; the next upgrade costs 100 times this value.
    /// </summary>
    public int fireRateLevel;
    public Text fireRateLevelText;
    /// <summary>
    /// Seconds between repeated GunShoot calls in auto mode. Each upgrade lowers it by 0.015, so a
    /// smaller value fires faster.
    /// </summary>
    public float fireRate;
    public GameObject FireRatePanel;
    public GameObject FireRateMax;
    public Text FireRateMaxText;
    public Text FireRateUpgradeCostText;
    public GameObject NotEnoughCoinsPanel;

    public int LightAmmoQuantity;

    public Gun gun;

    void Start(){

        // PlayerPrefs returns 0 for a missing key, so 0 is taken as unset. It is replaced by the
        // starting level 1 and the starting interval of 0.3 seconds.
        if(PlayerPrefs.GetInt("FireRateLevel") == 0)
        {
            PlayerPrefs.SetInt("FireRateLevel", 1);
        }

        if(PlayerPrefs.GetFloat("FireRate") == 0.0f)
        {
            PlayerPrefs.SetFloat("FireRate", 0.3f);
        }

        fireRate = PlayerPrefs.GetFloat("FireRate");
        fireRateLevel = PlayerPrefs.GetInt("FireRateLevel");
    }

    void Update(){  

        fireRateLevelText.text = "fire rate level: " + fireRateLevel;
        FireRateMaxText.text = "fire rate level: "  + fireRateLevel + " (max)";

        // Shows the same price that FireRateUpgrade checks, e.g. level 4 shows 400.
        FireRateUpgradeCostText.text = "" + 100 * fireRateLevel;

        // The stored rate starts at 0.3 and drops 0.015 per upgrade, so it first reaches this
        // bound after 14 upgrades (0.09, level 15). After 13 upgrades it is 0.105 and the upgrade
        // panel stays.
        if(PlayerPrefs.GetFloat("FireRate") <= 0.1)
        {
            FireRatePanel.SetActive(false);
            FireRateMax.SetActive(true);
        }

        // Time.deltaTime is 0 while Time.timeScale is 0, so the music is muted while the game is
        // paused, for example behind the no-ammo panel.
        if(Time.deltaTime == 0)
        {
            Music.mute = true;
        }

        if(Time.deltaTime != 0)
        {
            Music.mute = false;
        }

        // A stored AutoGun of 0 or less means semi mode and 1 or more means auto, so the button
        // for the current mode is always the one disabled.
        if(PlayerPrefs.GetInt("AutoGun") <= 0) //sets auto off
        {
            AutoCheck.interactable = true;
            SemiCheck.interactable = false;
        }

        if(PlayerPrefs.GetInt("AutoGun") >= 1) //sets auto on
        {
            AutoCheck.interactable = false;
            SemiCheck.interactable = true;
        }
       
    }

    /// <summary>
    /// Each ammo type runs the same steps against its own quantity key and purchasingManager field.
    /// A stored type matching none of the six skips to the save at the end.
    /// </summary>
    public void Shoot()
    {
        if(PlayerPrefs.GetString("AmmoType") == "Light")
        {
            if(PlayerPrefs.GetInt("LightAmmoQuantity") >= 1)
            {
                // Presses are ignored while paused, when deltaTime is 0.
                if(Time.deltaTime != 0)
                {
                    // Semi mode fires one round here and spends it directly; auto mode leaves both
                    // firing and spending to GunShoot.
                    if(PlayerPrefs.GetInt("AutoGun") <= 0)
                    {
                        gun.Shoot();
                        purchasingManager.LightAmmoQuantity -= 1;
                    }

                    if(PlayerPrefs.GetInt("AutoGun") >= 1)
                    {
                        // Starts GunShoot after 0.1 seconds, then repeats it every fireRate
                        // seconds using the value read at this call, until CancelInvoke runs.
                        InvokeRepeating("GunShoot", 0.10f, fireRate);
                    }
                }
            }
            
            else if(PlayerPrefs.GetInt("LightAmmoQuantity") <= 0) 
            {
                // With no rounds of the selected type, the game pauses behind this panel until
                // ResumeGame sets timeScale back to 1.
                NoAmmoSelectedPanel.SetActive(true);
                Time.timeScale = 0;
            }
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Heavy")
        {
            if(PlayerPrefs.GetInt("HeavyAmmoQuantity") >= 1)
            {
                if(Time.deltaTime != 0)
                {
                    if(PlayerPrefs.GetInt("AutoGun") <= 0)
                    {
                        gun.Shoot();
                        purchasingManager.HeavyAmmoQuantity -= 1;
                    }

                    if(PlayerPrefs.GetInt("AutoGun") >= 1)
                    {
                        InvokeRepeating("GunShoot", 0.10f, fireRate);
                    }
                }
            }

            else if(PlayerPrefs.GetInt("HeavyAmmoQuantity") <= 0) 
            {
                NoAmmoSelectedPanel.SetActive(true);
                Time.timeScale = 0;
            }
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Explosive")
        {
            if(PlayerPrefs.GetInt("ExplosiveAmmoQuantity") >= 1)
            {
                if(Time.deltaTime != 0)
                {
                    if(PlayerPrefs.GetInt("AutoGun") <= 0)
                    {
                        gun.Shoot();
                        purchasingManager.ExplosiveAmmoQuantity -= 1;
                    }

                    if(PlayerPrefs.GetInt("AutoGun") >= 1)
                    {
                        InvokeRepeating("GunShoot", 0.10f, fireRate);
                    }
                }
            }

            else if(PlayerPrefs.GetInt("ExplosiveAmmoQuantity") <= 0)
            {
                NoAmmoSelectedPanel.SetActive(true);
                Time.timeScale = 0;
            }
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Shock")
        {
            if(PlayerPrefs.GetInt("ShockAmmoQuantity") >= 1)
            {
                if(Time.deltaTime != 0)
                {
                    if(PlayerPrefs.GetInt("AutoGun") <= 0)
                    {
                        gun.Shoot();
                        purchasingManager.ShockAmmoQuantity -= 1;
                    }

                    if(PlayerPrefs.GetInt("AutoGun") >= 1)
                    {
                        InvokeRepeating("GunShoot", 0.10f, fireRate);
                    }
                }
            }

            else if(PlayerPrefs.GetInt("ShockAmmoQuantity") <= 0)
            {
                NoAmmoSelectedPanel.SetActive(true);
                Time.timeScale = 0;
            }
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Freeze")
        {
            if(PlayerPrefs.GetInt("FreezeAmmoQuantity") >= 1)
            {
                if(Time.deltaTime != 0)
                {
                    if(PlayerPrefs.GetInt("AutoGun") <= 0)
                    {
                        gun.Shoot();
                        purchasingManager.FreezeAmmoQuantity -= 1;
                    }

                    if(PlayerPrefs.GetInt("AutoGun") >= 1)
                    {
                        InvokeRepeating("GunShoot", 0.10f, fireRate);
                    }
                }
            }

            else if(PlayerPrefs.GetInt("FreezeAmmoQuantity") <= 0)
            {
                NoAmmoSelectedPanel.SetActive(true);
                Time.timeScale = 0;
            }
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Fire")
        {
            if(PlayerPrefs.GetInt("FireAmmoQuantity") >= 1)
            {
                if(Time.deltaTime != 0)
                {
                    if(PlayerPrefs.GetInt("AutoGun") <= 0)
                    {
                        gun.Shoot();
                        purchasingManager.FireAmmoQuantity -= 1;
                    }

                    if(PlayerPrefs.GetInt("AutoGun") >= 1)
                    {
                        InvokeRepeating("GunShoot", 0.10f, fireRate);
                    }
                }
            }

            else if(PlayerPrefs.GetInt("FireAmmoQuantity") <= 0)
            {
                NoAmmoSelectedPanel.SetActive(true);
                Time.timeScale = 0;
            }
        }


        



            // Saved on every call, whichever branch ran.
            PlayerPrefs.SetInt("FireRateLevel", fireRateLevel);
            PlayerPrefs.SetFloat("FireRate", fireRate);
    }
    

    /// <summary>
    /// CancelInvoke with no name stops every pending Invoke on this component, including the
    /// GunShoot repetition; in semi mode this method does nothing.
    /// </summary>
    public void StopShooting()
    {
        if(PlayerPrefs.GetInt("AutoGun") >= 1)
        {
             CancelInvoke();
        }
        
    }

    /// <summary>
    /// Wired to the Auto button. Shoot, GunShoot and Update read the stored AutoGun value, not the
    /// Auto field.
    /// </summary>
    public void ToggleAutoOn()
    {

        Auto = true;

        AutoCheck.interactable = false;
        SemiCheck.interactable = true;

        PlayerPrefs.SetInt("AutoGun", 1);

    }

    public void ToggleSemiOn()
    {

        Auto = false;

        AutoCheck.interactable = true;
        SemiCheck.interactable = false;
        PlayerPrefs.SetInt("AutoGun", 0);
        // Ends auto fire still running, which StopShooting leaves alone in semi mode.
        CancelInvoke();


    }

    /// <summary>
    /// Called by each ammo button with its type: "Light", "Heavy", "Explosive", "Shock", "Freeze"
    /// or "Fire".
    /// </summary>
    public void SelectAmmoType(string AmmoType)
    {

        // The string must exactly match, case included, one of the literals compared in Shoot,
        // GunShoot and PlayerStats; PlayerStats resets any other value to Light.
        PlayerPrefs.SetString("AmmoType", AmmoType);

    }

     /// <summary>
     /// Called repeatedly by InvokeRepeating. It stops once the stored count is 1 or less, and
     /// at 1 still fires the last round.
     /// </summary>
     public void GunShoot()
     {
        if(PlayerPrefs.GetString("AmmoType") == "Light")
        {
            
           

            // At exactly 1 this stops, and the shot below still fires the last stored round.
            if(PlayerPrefs.GetInt("LightAmmoQuantity") <= 1)
            {
                StopShooting();
            }

            if(PlayerPrefs.GetInt("LightAmmoQuantity") >= 1)
            {
                gun.Shoot();
            }

        }

        if(PlayerPrefs.GetString("AmmoType") == "Heavy")
        {
            
            

            if(PlayerPrefs.GetInt("HeavyAmmoQuantity") <= 1)
            {
                StopShooting();
            }
            
            if(PlayerPrefs.GetInt("HeavyAmmoQuantity") >= 1)
            {
                gun.Shoot();
            }

        }

        if(PlayerPrefs.GetString("AmmoType") == "Explosive")
        {
            

            if(PlayerPrefs.GetInt("ExplosiveAmmoQuantity") <= 1)
            {
                StopShooting();
            }
            
            if(PlayerPrefs.GetInt("ExplosiveAmmoQuantity") >= 1)
            {
                gun.Shoot();
            }
        }

        if(PlayerPrefs.GetString("AmmoType") == "Shock")
        {
            

            if(PlayerPrefs.GetInt("ShockAmmoQuantity") <= 1)
            {
                StopShooting();
            }
            
            if(PlayerPrefs.GetInt("ShockAmmoQuantity") >= 1)
            {
                gun.Shoot();
            }
        }

        if(PlayerPrefs.GetString("AmmoType") == "Freeze")
        {
            

            if(PlayerPrefs.GetInt("FreezeAmmoQuantity") <= 1)
            {
                StopShooting();
            }
            
            if(PlayerPrefs.GetInt("FreezeAmmoQuantity") >= 1)
            {
                gun.Shoot();
            }
        }

        if(PlayerPrefs.GetString("AmmoType") == "Fire")
        {
            

            if(PlayerPrefs.GetInt("FireAmmoQuantity") <= 1)
            {
                StopShooting();
            }
            
            if(PlayerPrefs.GetInt("FireAmmoQuantity") >= 1)
            {
                gun.Shoot();
            }
        }



        // Runs after the shot block and spends one round of the selected type on each call.
        if(PlayerPrefs.GetString("AmmoType") == "Light")   //remove ammo count when bullets get shot
        {
            purchasingManager.LightAmmoQuantity -= 1;
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Heavy")
        {
            purchasingManager.HeavyAmmoQuantity -= 1;
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Explosive")
        {
            purchasingManager.ExplosiveAmmoQuantity -= 1;
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Shock")
        {
            purchasingManager.ShockAmmoQuantity -= 1;
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Freeze")
        {
            purchasingManager.FreezeAmmoQuantity -= 1;
        }

        else if(PlayerPrefs.GetString("AmmoType") == "Fire")
        {
            purchasingManager.FireAmmoQuantity -= 1;
        }

    }

    public void FireRateUpgrade()
    {
        // Coins are read from the PlayerPrefs key but taken from purchasingManager.coinCounter. At
        // level 3 the upgrade needs 300 coins, after which the level becomes 4 and the interval
        // drops by 0.015.
        if(PlayerPrefs.GetInt("PlayerCoins") >= 100 * fireRateLevel)
        {
            purchasingManager.coinCounter -= 100 * fireRateLevel;
            fireRateLevel++;
            fireRate -= 0.015f;

            PlayerPrefs.SetInt("FireRateLevel", fireRateLevel);
            PlayerPrefs.SetFloat("FireRate", fireRate);
        }
        else if(PlayerPrefs.GetInt("PlayerCoins") <= (100 * fireRateLevel) - 1)
        {
            // For whole numbers this condition is the exact complement of the one above, so one of
            // the two branches always runs.
            NotEnoughCoinsPanel.SetActive(true);
        }
    }

    public void ResumeGame()
    {
        // Closes the no-ammo panel and unpauses; Shoot set timeScale to 0 when it opened that
        // panel.
        NoAmmoSelectedPanel.SetActive(false);

        Time.timeScale = 1;
    }

    public void GoToShop()
    {
        // Hides the panel and opens the ammo page through shopManager, leaving timeScale as it is.
        NoAmmoSelectedPanel.SetActive(false);

        shopManager.BuyAmmoPage();

    }
}
