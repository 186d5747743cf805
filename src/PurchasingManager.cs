/*
 * Runs the in-game economy and base health for a Unity scene. Start loads saved progress from
 * PlayerPrefs and fills in defaults for several missing or non-positive values. From then on,
 * Update writes the live fields back to PlayerPrefs and refreshes UI text every frame. Public
 * methods called by buttons or other scripts change the live fields (coins, ammo levels, damage,
 * quantities, health), and the next Update saves them. Purchase checks read the saved
 * "PlayerCoins" value, which Update copies from coinCounter, while deductions go to coinCounter.
 * Several flows pause the game by setting Time.timeScale to 0 and resume it by setting it to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PurchasingManager : MonoBehaviour
{
    //SUPPLY DROP 
    public float SupplyDropTimer;
    public Text SupplyDropTimerText;
    /// <summary>
    /// While true, Update zeros every pending supply drop amount each frame. CollectSupplyDrop sets
    /// it and ResetSupplyDrop clears it two seconds later.
    /// </summary>
    public bool ResetSupplyDropAmounts;
    public float TimeBetweenSupplyDrops = 3;
    public GameObject SupplyDropPanel;
    public Text SupplyDropCoins;
    /// <summary>
    /// Each pending drop amount is rolled by SupplyDrop, shown by Update, added by
    /// CollectSupplyDrop and then zeroed while ResetSupplyDropAmounts is set.
    /// </summary>
    public int SupplyDropCoinsAmount; //coin pickup amount
    public Text SupplyDropLightAmmo;
    public int SupplyDropLightAmmoAmount; //light ammo pickup amount
    public Text SupplyDropHeavyAmmo;
    public int SupplyDropHeavyAmmoAmount; //heavy ammo pickup amount
    public Text SupplyDropExplosiveAmmo;
    public int SupplyDropExplosiveAmmoAmount; //explosive ammo pickup amount
    public Text SupplyDropShockAmmo;
    public int SupplyDropShockAmmoAmount; //shock ammo pickup amount
    public Text SupplyDropFreezeAmmo;
    public int SupplyDropFreezeAmmoAmount; //freeze ammo pickup amount
    public Text SupplyDropFireAmmo;
    public int SupplyDropFireAmmoAmount; //fire ammo pickup amount

    public GameObject NotEnoughCoins;
    /// <summary>
    /// Live coin balance. Update copies it to the "PlayerCoins" key every frame, and the purchase
    /// methods test that saved key before subtracting from this field.
    /// </summary>
    public int coinCounter;
    public Text coinText;
    public Text coinTextTwo;
    public int TotalCoins;
    public int KillCounter;
    public int WaveCoinReward;
    public GameObject StartUpPage;
    public GameObject GunSwitchPanel;
    public GameObject AlreadyFullHealth;
    /// <summary>
    /// Saved under "BaseHealth". The upgrade and ad reward methods only raise it while it is 9 or
    /// less, so those paths cap it at 10.
    /// </summary>
    public int BaseHealth = 5;
    public GameObject GameOverPanel;
    //Unlockable Weapons
    public GameObject UnlockedAutoWeapon;
    public GameObject CompletedUnlockWeapon;
    public GameObject FireRateUpgradeEnabled;
    //Light Ammo
    public int LightAmmoLevel;
    /// <summary>
    /// Start sets default damage per type of 2, 5, 3, 5, 10 and 15, and each upgrade adds 1, 3, 3,
    /// 5, 10 and 15 in the same order.
    /// </summary>
    public int LightAmmoDamage;
    public int LightAmmoQuantity;
    public Text LightAmmoCost;
    //Heavy Ammo
    public int HeavyAmmoLevel;
    public int HeavyAmmoDamage;
    public int HeavyAmmoQuantity;
    public Text HeavyAmmoCost;
    //Explosive Ammo
    public int ExplosiveAmmoLevel;
    public int ExplosiveAmmoDamage;
    public int ExplosiveAmmoQuantity;
    public Text ExplosiveAmmoCost;
    //Shock Ammo
    public int ShockAmmoLevel;
    public int ShockAmmoDamage;
    public int ShockAmmoQuantity;
    public Text ShockAmmoCost;
    //Freeze Ammo
    public int FreezeAmmoLevel;
    public int FreezeAmmoDamage;
    public int FreezeAmmoQuantity;
    public Text FreezeAmmoCost;
    //Fire Ammo
    public int FireAmmoLevel;
    public int FireAmmoDamage;
    public int FireAmmoQuantity;
    public Text FireAmmoCost;
    //Text Displays
    public Text baseHealthText;
    int Score;

    // Start is called before the first frame update
    void Start()
    {
        // The start page opens first, and Update keeps time frozen while it is active until
        // LetsPlay hides it.
        StartUpPage.SetActive(true);

        //HP
        if (PlayerPrefs.GetInt("BaseHealth") <= 0)
        {
            PlayerPrefs.SetInt("BaseHealth", 5);
        }
        BaseHealth = PlayerPrefs.GetInt("BaseHealth");

        //COIN
        coinCounter = PlayerPrefs.GetInt("PlayerCoins");

        SupplyDropTimer = TimeBetweenSupplyDrops;

        //LIGHT AMMO
        if (PlayerPrefs.GetInt("LightAmmoLevel") <= 0)
        {
            coinCounter += 100;
            PlayerPrefs.SetInt("LightAmmoLevel", 1);
        }
        if (PlayerPrefs.GetInt("LightAmmoDamage") <= 0)
        {
            PlayerPrefs.SetInt("LightAmmoDamage", 2);
        }
        if (PlayerPrefs.GetInt("LightAmmoQuantity") <= 0)
        {
            PlayerPrefs.SetInt("LightAmmoQuantity", 100);
        }
        // Each ammo block writes its defaults into PlayerPrefs first and then reads every field
        // back, so the fields and the stored keys agree when Update starts saving them.
        LightAmmoLevel = PlayerPrefs.GetInt("LightAmmoLevel");
        LightAmmoQuantity = PlayerPrefs.GetInt("LightAmmoQuantity");
        LightAmmoDamage = PlayerPrefs.GetInt("LightAmmoDamage");

        //HEAVY AMMO
        if (PlayerPrefs.GetInt("HeavyAmmoLevel") <= 0)
        {
            PlayerPrefs.SetInt("HeavyAmmoLevel", 1);
        }
        if (PlayerPrefs.GetInt("HeavyAmmoDamage") <= 0)
        {
            PlayerPrefs.SetInt("HeavyAmmoDamage", 5);
        }
        HeavyAmmoLevel = PlayerPrefs.GetInt("HeavyAmmoLevel");
        // Unlike light ammo, this quantity has no default, so an unsaved key loads as 0.
        HeavyAmmoQuantity = PlayerPrefs.GetInt("HeavyAmmoQuantity");
        HeavyAmmoDamage = PlayerPrefs.GetInt("HeavyAmmoDamage");

        //EXPLOSIVE AMMO
        if (PlayerPrefs.GetInt("ExplosiveAmmoLevel") <= 0)
        {
            PlayerPrefs.SetInt("ExplosiveAmmoLevel", 1);
        }
        if (PlayerPrefs.GetInt("ExplosiveAmmoDamage") <= 0)
        {
            PlayerPrefs.SetInt("ExplosiveAmmoDamage", 3);
        }
        ExplosiveAmmoLevel = PlayerPrefs.GetInt("ExplosiveAmmoLevel");
        ExplosiveAmmoQuantity = PlayerPrefs.GetInt("ExplosiveAmmoQuantity");
        ExplosiveAmmoDamage = PlayerPrefs.GetInt("ExplosiveAmmoDamage");

        //SHOCK AMMO
        if (PlayerPrefs.GetInt("ShockAmmoLevel") <= 0)
        {
            PlayerPrefs.SetInt("ShockAmmoLevel", 1);
        }
        if (PlayerPrefs.GetInt("ShockAmmoDamage") <= 0)
        {
            PlayerPrefs.SetInt("ShockAmmoDamage", 5);
        }
        ShockAmmoLevel = PlayerPrefs.GetInt("ShockAmmoLevel");
        ShockAmmoQuantity = PlayerPrefs.GetInt("ShockAmmoQuantity");
        ShockAmmoDamage = PlayerPrefs.GetInt("ShockAmmoDamage");

        //FREEZE AMMO
        if (PlayerPrefs.GetInt("FreezeAmmoLevel") <= 0)
        {
            PlayerPrefs.SetInt("FreezeAmmoLevel", 1);
        }
        if (PlayerPrefs.GetInt("FreezeAmmoDamage") <= 0)
        {
            PlayerPrefs.SetInt("FreezeAmmoDamage", 10);
        }
        FreezeAmmoLevel = PlayerPrefs.GetInt("FreezeAmmoLevel");
        FreezeAmmoQuantity = PlayerPrefs.GetInt("FreezeAmmoQuantity");
        FreezeAmmoDamage = PlayerPrefs.GetInt("FreezeAmmoDamage");

        //FIRE AMMO
        if (PlayerPrefs.GetInt("FireAmmoLevel") <= 0)
        {
            PlayerPrefs.SetInt("FireAmmoLevel", 1);
        }
        if (PlayerPrefs.GetInt("FireAmmoDamage") <= 0)
        {
            PlayerPrefs.SetInt("FireAmmoDamage", 15);
        }
        FireAmmoLevel = PlayerPrefs.GetInt("FireAmmoLevel");
        FireAmmoQuantity = PlayerPrefs.GetInt("FireAmmoQuantity");
        FireAmmoDamage = PlayerPrefs.GetInt("FireAmmoDamage");
    }

    // Update is called once per frame
    void Update()
    {
        // Reapplied every frame, so anything that sets timeScale to 1 while the start page is
        // still shown is overridden on the next Update.
        if(StartUpPage.activeSelf == true)
        {
            Time.timeScale = 0f;
        }

        // Reads the saved health before this frame's write below, so it sees last frame's value.
        // If BaseTakeDamage drops BaseHealth from 1 to 0, the panel appears one frame later.
        if (PlayerPrefs.GetInt("BaseHealth") <= 0)
        {
            Time.timeScale = 0f;
            GameOverPanel.SetActive(true);
        }

        //BASE HEALTH
        PlayerPrefs.SetInt("BaseHealth", BaseHealth);
        baseHealthText.text = "" + BaseHealth;

        //LIGHT AMMO
        PlayerPrefs.SetInt("LightAmmoLevel", LightAmmoLevel);
        PlayerPrefs.SetInt("LightAmmoDamage", LightAmmoDamage);
        PlayerPrefs.SetInt("LightAmmoQuantity", LightAmmoQuantity);

        // The cost shown equals the coins LightAmmoLevelUpgrade charges: at level 3 the text reads
        // 6, and after upgrading it reads 8.
        LightAmmoCost.text = "" + (2 * LightAmmoLevel);

        //HEAVY AMMO
        PlayerPrefs.SetInt("HeavyAmmoLevel", HeavyAmmoLevel);
        PlayerPrefs.SetInt("HeavyAmmoDamage", HeavyAmmoDamage);
        PlayerPrefs.SetInt("HeavyAmmoQuantity", HeavyAmmoQuantity);

        HeavyAmmoCost.text = "" + (4 * HeavyAmmoLevel);

        //EXPLOSIVE AMMO
        PlayerPrefs.SetInt("ExplosiveAmmoLevel", ExplosiveAmmoLevel);
        PlayerPrefs.SetInt("ExplosiveAmmoDamage", ExplosiveAmmoDamage);
        PlayerPrefs.SetInt("ExplosiveAmmoQuantity", ExplosiveAmmoQuantity);

        ExplosiveAmmoCost.text = "" + (6 * ExplosiveAmmoLevel);

        //SHOCK AMMO
        PlayerPrefs.SetInt("ShockAmmoLevel", ShockAmmoLevel);
        PlayerPrefs.SetInt("ShockAmmoDamage", ShockAmmoDamage);
        PlayerPrefs.SetInt("ShockAmmoQuantity", ShockAmmoQuantity);

        ShockAmmoCost.text = "" + (8 * ShockAmmoLevel);

        //FREEZE AMMO
        PlayerPrefs.SetInt("FreezeAmmoLevel", FreezeAmmoLevel);
        PlayerPrefs.SetInt("FreezeAmmoDamage", FreezeAmmoDamage);
        PlayerPrefs.SetInt("FreezeAmmoQuantity", FreezeAmmoQuantity);

        FreezeAmmoCost.text = "" + (10 * FreezeAmmoLevel);

        //FIRE AMMO
        PlayerPrefs.SetInt("FireAmmoLevel", FireAmmoLevel);
        PlayerPrefs.SetInt("FireAmmoDamage", FireAmmoDamage);
        PlayerPrefs.SetInt("FireAmmoQuantity", FireAmmoQuantity);

        FireAmmoCost.text = "" + (12 * FireAmmoLevel);

        //TEXT DISPLAYS FOR SUPPLY DROP



        string seconds = (SupplyDropTimer % 60).ToString("00");

        // These texts are written before the reset block below. In the frame the reset flag is
        // raised they still show the old amounts, and from the next frame they show +0.
        SupplyDropCoins.text = "Coins +" + SupplyDropCoinsAmount;
        SupplyDropLightAmmo.text = "Light +" + SupplyDropLightAmmoAmount;
        SupplyDropHeavyAmmo.text = "Heavy +" + SupplyDropHeavyAmmoAmount;
        SupplyDropExplosiveAmmo.text = "Explosive +" + SupplyDropExplosiveAmmoAmount;
        SupplyDropShockAmmo.text = "Shock +" + SupplyDropShockAmmoAmount;
        SupplyDropFreezeAmmo.text = "Freeze +" + SupplyDropFreezeAmmoAmount;
        SupplyDropFireAmmo.text = "Fire +" + SupplyDropFireAmmoAmount;

        //prevent duplication

        if (ResetSupplyDropAmounts == true)
        {
            SupplyDropCoinsAmount = 0;
            SupplyDropLightAmmoAmount = 0;
            SupplyDropHeavyAmmoAmount = 0;
            SupplyDropExplosiveAmmoAmount = 0;
            SupplyDropShockAmmoAmount = 0;
            SupplyDropFreezeAmmoAmount = 0;
            SupplyDropFireAmmoAmount = 0;
        }

        //coin/kill/score balancing

        KillCounter = PlayerPrefs.GetInt("KillCounter");
        WaveCoinReward = PlayerPrefs.GetInt("WaveCoinReward");

        // Saves the balance that the purchase checks read back through "PlayerCoins".
        PlayerPrefs.SetInt("PlayerCoins", coinCounter);
        coinText.text = "" + coinCounter;
        coinTextTwo.text = "" + coinCounter;


        //unlocking to toggling weapons 
        if (PlayerPrefs.GetInt("AutoGun") >= 1)
        {
            FireRateUpgradeEnabled.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("AutoGun") <= 0)
        {
            FireRateUpgradeEnabled.SetActive(false);
        }

        // Once the automatic gun is unlocked, the unlock offer is hidden and the gun switch panel
        // is kept visible every frame.
        if (PlayerPrefs.GetInt("AutoGunUnlocked") == 1)
        {
            UnlockedAutoWeapon.SetActive(false);
            GunSwitchPanel.SetActive(true);
        }
    }

    //START BUTTON AND WAVE GOLD REWARD, GUN UNLOCK
    public void LetsPlay()
    {
        // Hiding the start page matters along with the time reset, because Update re-freezes time
        // every frame while the page stays active.
        StartUpPage.SetActive(false);
        Time.timeScale = 1f;
    }
    public void Add2000Coins()
    {
        coinCounter = coinCounter + 2000;   
    }
    public void Add10000Coins()
    {
        coinCounter = coinCounter + 10000;
    }
    public void DailyCoinReward()
    {
        coinCounter = coinCounter + 500;
    }
    public void AdCoinReward()
    {
        coinCounter = coinCounter + 50;
    }
    /// <summary>
    /// Gives one base health point up to a maximum of 10. At 10 or more it only shows the
    /// full-health notice.
    /// </summary>
    public void AdFriendReward()
    {
        if(BaseHealth <= 9)
        {
            BaseHealth= BaseHealth + 1;
        }
        else if(BaseHealth >= 10)
        {
            AlreadyFullHealth.SetActive(true);
        }
    }
    public void TESTCOINS()
    {
        coinCounter = coinCounter + 2000;
    }
    public void AddKillCoins()
    {
        // Reads the saved kill count and adds it as coins one for one, so 12 saved kills add 12
        // coins per call.
        KillCounter = PlayerPrefs.GetInt("KillCounter");
        coinCounter =coinCounter + KillCounter;
    }
    public void AddWaveCompletionReward()
    {
        coinCounter = coinCounter + WaveCoinReward;
    }
    public void GunUpgradeToAutomatic()
    {
        // Costs 2000 coins, checked against the saved balance. On success both unlock keys are
        // saved at once, while the deduction reaches "PlayerCoins" on the next Update.
        if (PlayerPrefs.GetInt("PlayerCoins") >= 2000)
        {
            PlayerPrefs.SetInt("AutoGunUnlocked", 1);
            PlayerPrefs.SetInt("AutoGun", 1);
            coinCounter = coinCounter - 2000;

            UnlockToggleWeapons();
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= 1999)
        {
            NotEnoughCoins.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the gun switch and fire-rate panels and hides the unlock-complete object. The
    /// fire-rate panel's state is then held by Update through the "AutoGun" key.
    /// </summary>
    public void UnlockToggleWeapons()
    {
        GunSwitchPanel.SetActive(true);
        CompletedUnlockWeapon.SetActive(false);
        FireRateUpgradeEnabled.SetActive(true);
    }

    //BASE HEALTH
    public void BaseHealthUpgrade()
    {
        // Costs 100 coins and needs health of 9 or less. When both fail, the full-health notice
        // wins because it is checked first: health 10 with 50 coins shows AlreadyFullHealth, not
        // NotEnoughCoins.
        if (PlayerPrefs.GetInt("PlayerCoins") >= 100 && BaseHealth <= 9)
        {
            BaseHealth = BaseHealth + 1;
            coinCounter = coinCounter - 100;
            PlayerPrefs.SetInt("BaseHealth", BaseHealth);
        }
        else if (BaseHealth >= 10)
        {
            AlreadyFullHealth.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= 99)
        {
            NotEnoughCoins.SetActive(true);
        }
    }

    //LIGHT AMMO
    public void LightAmmoLevelUpgrade()
    {
        // The price is 2 × level, charged before the level rises. Level 1 costs 2 and leaves
        // damage +1 at level 2, so the next upgrade costs 4. The else test is the exact integer
        // complement of this one.
        if (PlayerPrefs.GetInt("PlayerCoins") >= (2 * LightAmmoLevel))
        {
            coinCounter = coinCounter - (2 * LightAmmoLevel);

            LightAmmoDamage = LightAmmoDamage + 1;
            LightAmmoLevel = LightAmmoLevel + 1;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= (2 * LightAmmoLevel - 1))
        {
            NotEnoughCoins.SetActive(true);
        }
    }
    public void PurchaseLightAmmo()
    {
        // 5 coins buy 10 light rounds.
        if (PlayerPrefs.GetInt("PlayerCoins") >= 5)
        {
            LightAmmoQuantity = LightAmmoQuantity + 10;

            coinCounter = coinCounter - 5;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= 4)
        {
            NotEnoughCoins.SetActive(true);
        }
    }
    public void PurchaseLightAmmo100()
    {
        // Bulk option: 100 coins buy 200 rounds, twice the rate of the 5-coin purchase.
        if (PlayerPrefs.GetInt("PlayerCoins") >= 100)
        {
            LightAmmoQuantity = LightAmmoQuantity + 200;

            coinCounter = coinCounter - 100;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= 99)
        {
            NotEnoughCoins.SetActive(true);
        }
    }

    //HEAVY AMMO
    public void HeavyAmmoLevelUpgrade()
    {
        // The heavy upgrade costs 4 × level and adds 3 damage. From default level 1 and damage 5,
        // one upgrade costs 4 coins and gives level 2 with damage 8.
        if (PlayerPrefs.GetInt("PlayerCoins") >= (4 * HeavyAmmoLevel))
        {
            coinCounter = coinCounter - (4 * HeavyAmmoLevel);

            HeavyAmmoDamage = HeavyAmmoDamage + 3;
            HeavyAmmoLevel = HeavyAmmoLevel + 1;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= (4 * HeavyAmmoLevel - 1))
        {
            NotEnoughCoins.SetActive(true);
        }
    }
    public void PurchaseHeavyAmmo()
    {
        // 5 coins buy a single heavy round.
        if (PlayerPrefs.GetInt("PlayerCoins") >= 5)
        {
            HeavyAmmoQuantity = HeavyAmmoQuantity + 1;

            coinCounter = coinCounter - 5;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= 4)
        {
            NotEnoughCoins.SetActive(true);
        }
    }

    //EXPLOSIVE AMMO
    public void ExplosiveAmmoLevelUpgrade()
    {
        // Explosive costs 6 × level and adds 3 damage. From default level 1 and damage 3, one
        // upgrade costs 6 and gives damage 6.
        if (PlayerPrefs.GetInt("PlayerCoins") >= (6 * ExplosiveAmmoLevel))
        {
            coinCounter = coinCounter - (6 * ExplosiveAmmoLevel);

            ExplosiveAmmoDamage = ExplosiveAmmoDamage + 3;
            ExplosiveAmmoLevel = ExplosiveAmmoLevel + 1;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= (6 * ExplosiveAmmoLevel - 1))
        {
            NotEnoughCoins.SetActive(true);
        }
    }
    public void PurchaseExplosiveAmmo()
    {
        // Explosive, shock, freeze and fire rounds each cost 15 coins per round.
        if (PlayerPrefs.GetInt("PlayerCoins") >= 15)
        {
            ExplosiveAmmoQuantity = ExplosiveAmmoQuantity + 1;

            coinCounter = coinCounter - 15;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= 14)
        {
            NotEnoughCoins.SetActive(true);
        }
    }

    //SHOCK AMMO
    public void ShockAmmoLevelUpgrade()
    {
        // Shock costs 8 × level and adds 5 damage, so level 2 costs 16 coins.
        if (PlayerPrefs.GetInt("PlayerCoins") >= (8 * ShockAmmoLevel))
        {
            coinCounter = coinCounter - (8 * ShockAmmoLevel);

            ShockAmmoDamage = ShockAmmoDamage + 5;
            ShockAmmoLevel = ShockAmmoLevel + 1;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= (8 * ShockAmmoLevel - 1))
        {
            NotEnoughCoins.SetActive(true);
        }
    }
    public void PurchaseShockAmmo()
    {
        if (PlayerPrefs.GetInt("PlayerCoins") >= 15)
        {
            ShockAmmoQuantity = ShockAmmoQuantity + 1;

            coinCounter = coinCounter - 15;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= 14)
        {
            NotEnoughCoins.SetActive(true);
        }
    }

    //FREEZE AMMO
    public void FreezeAmmoLevelUpgrade()
    {
        // Freeze costs 10 × level and adds 10 damage, so level 2 costs 20 coins.
        if (PlayerPrefs.GetInt("PlayerCoins") >= (10 * FreezeAmmoLevel))
        {
            coinCounter = coinCounter - (10 * FreezeAmmoLevel);

            FreezeAmmoDamage = FreezeAmmoDamage + 10;
            FreezeAmmoLevel = FreezeAmmoLevel + 1;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= (10 * FreezeAmmoLevel - 1))
        {
            NotEnoughCoins.SetActive(true);
        }
    }
    public void PurchaseFreezeAmmo()
    {
        if (PlayerPrefs.GetInt("PlayerCoins") >= 15)
        {
            FreezeAmmoQuantity = FreezeAmmoQuantity + 1;

            coinCounter = coinCounter - 15;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= 14)
        {
            NotEnoughCoins.SetActive(true);
        }
    }

    //FIRE AMMO
    public void FireAmmoLevelUpgrade()
    {
        // Fire costs 12 × level and adds 15 damage. From level 1 and damage 15, one upgrade costs
        // 12 and gives damage 30.
        if (PlayerPrefs.GetInt("PlayerCoins") >= (12 * FireAmmoLevel))
        {
            coinCounter = coinCounter - (12 * FireAmmoLevel);

            FireAmmoDamage = FireAmmoDamage + 15;
            FireAmmoLevel = FireAmmoLevel + 1;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= (12 * FireAmmoLevel - 1))
        {
            NotEnoughCoins.SetActive(true);
        }
    }
    public void PurchaseFireAmmo()
    {
        if (PlayerPrefs.GetInt("PlayerCoins") >= 15)
        {
            FireAmmoQuantity = FireAmmoQuantity + 1;

            coinCounter = coinCounter - 15;
        }
        else if (PlayerPrefs.GetInt("PlayerCoins") <= 14)
        {
            NotEnoughCoins.SetActive(true);
        }
    }

    //SUPPLY DROP
    public void SupplyDrop()
    {
        // Random.Range with int arguments excludes the maximum, giving coins 30 to 299, light ammo
        // 10 to 99 and the others 1 to 9. The game stays frozen with the panel open until
        // CollectSupplyDrop resumes it.
        SupplyDropCoinsAmount = Random.Range(30, 300);
        SupplyDropLightAmmoAmount =  Random.Range(10, 100);
        SupplyDropHeavyAmmoAmount = Random.Range(1, 10);
        SupplyDropExplosiveAmmoAmount = Random.Range(1, 10);
        SupplyDropShockAmmoAmount = Random.Range(1, 10);
        SupplyDropFreezeAmmoAmount = Random.Range(1, 10);
        SupplyDropFireAmmoAmount = Random.Range(1, 10);
        SupplyDropPanel.SetActive(true);
        Time.timeScale = 0f;
    }

    public void CollectSupplyDrop()
    {
        // Adds the pending amounts to the live fields, and Update saves them on the next frame.
        coinCounter = coinCounter + SupplyDropCoinsAmount;
        LightAmmoQuantity = LightAmmoQuantity + SupplyDropLightAmmoAmount;
        HeavyAmmoQuantity = HeavyAmmoQuantity + SupplyDropHeavyAmmoAmount;
        ExplosiveAmmoQuantity = ExplosiveAmmoQuantity + SupplyDropExplosiveAmmoAmount;
        ShockAmmoQuantity = ShockAmmoQuantity + SupplyDropShockAmmoAmount;
        FreezeAmmoQuantity = FreezeAmmoQuantity + SupplyDropFreezeAmmoAmount;
        FireAmmoQuantity = FireAmmoQuantity + SupplyDropFireAmmoAmount;
        // Raising the flag makes Update zero the pending amounts, so a repeated collect adds
        // nothing.
        ResetSupplyDropAmounts = true;
        Time.timeScale = 1f;
        SupplyDropPanel.SetActive(false);
        // Time is resumed before scheduling because Invoke counts its delay in scaled time, and
        // while timeScale stays 0 the delay does not elapse.
        Invoke("ResetSupplyDrop", 2f);
    }

    public void ResetSupplyDrop()
    {
        ResetSupplyDropAmounts = false;
    }
    public void BaseTakeDamage()
    {
        // There is no lower bound here. Update saves the result and shows the game-over panel once
        // the saved value is 0 or less.
        BaseHealth--;
    }
}
