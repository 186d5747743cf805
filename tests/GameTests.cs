/*
 * Drives the game's scripts through the example Scene and checks what each feature does. xUnit
 * makes a new instance for each test, so the constructor builds a fresh Scene, whose Engine.Start
 * clears the static world and loads PlayerPrefs from a temp file that does not exist yet. Helpers
 * press a handler and then run a frame, spawn a zombie and let its Start run, or kill one, so
 * every test moves game time in frames of 0.02 s. Two tests save PlayerPrefs and build a second
 * Scene on the same file to check what a later start reads back.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// One test per feature, through the example's scene, each from empty PlayerPrefs in a file of its own.
/// The stand-in's world is static, so these tests stay in one class and run one at a time.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// A random name, so at construction no file exists yet, PlayerPrefs.Load returns early and the
    /// game sees its first run; File.Delete in Dispose does not throw if a test never saved.
    /// </summary>
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly Scene scene;
    readonly PurchasingManager pm;

    public GameTests()
    {
        scene = new Scene(prefsFile);
        pm = scene.purchasingManager;
    }

    public void Dispose() => File.Delete(prefsFile);

    /// <summary>
    /// Engine.Run rounds 0.02 / 0.02 to exactly one frame, which adds 0.02 s of game time unless
    /// the game is paused.
    /// </summary>
    static void Frame() => Engine.Run(Engine.FrameLength);

    // A button press, then a frame, since the scripts pass values on through PlayerPrefs each frame.
    static void Press(Action handler)
    {
        handler();
        Frame();
    }

    void Play() => Press(pm.LetsPlay);

    void SelectAmmo(string ammoType) => Press(() => scene.player.SelectAmmoType(ammoType));

    // A zombie of the current wave, after its Start.
    ZombieStats ZombieAt(float x, float y)
    {
        // The clone joins the scene unstarted, so its Start, which sets its health from the wave,
        // runs only in the next frame.
        GameObject zombie = Object.Instantiate(scene.zombiePrefab, new Vector3(x, y, 0), Quaternion.identity);
        Frame();
        return zombie.GetComponent<ZombieStats>();
    }

    // Five light rounds take a first-wave zombie's 10 health; two more reach it dead before its
    // Update and the deferred Destroy, and the kill is paid and scored once.
    static void Kill(ZombieStats zombie)
    {
        for (int i = 0; i < 7; i++) zombie.HitTarget();
        Engine.Run(0.1f);
    }

    // A first-wave zombie at y 8, hit once with that ammo type.
    ZombieStats ZombieHitWith(string ammoType)
    {
        SelectAmmo(ammoType);
        // Placed about 9.4 units from the player at the origin, well beyond the one-unit contact
        // distance of Engine.Physics.
        ZombieStats zombie = ZombieAt(-5, 8);
        zombie.HitTarget();
        return zombie;
    }

    /// <summary>
    /// Destroy takes an object out of the scene, and FindObjectsOfType only searches the scene, so
    /// a destroyed zombie is no longer found.
    /// </summary>
    static bool Alive(ZombieStats zombie) => Object.FindObjectsOfType<ZombieStats>().Contains(zombie);

    [Fact]
    public void ExampleRunsTypedCommandsAndSavesOnQuit()
    {
        StringWriter output = new StringWriter();
        // "wait 2.1" gives game time for the first spawn at 2 s, and "wait x" fails the number
        // parse, falls through to Press and finds no script named wait.
        Program.Run(scene, new StringReader("PurchasingManager.LetsPlay\nwait 2.1\nPurchasingManager.Add2000Coins\nNoSuch.Handler\nwait x\nshow\n"), output);
        string shown = output.ToString();
        Assert.Contains("The store answers: not paid. No coins added.", shown);
        Assert.Contains("unknown command or handler: NoSuch.Handler", shown);
        Assert.Contains("unknown command or handler: wait x", shown);
        // The trailing newline keeps a larger count such as 1000 from matching; the refused
        // Add2000Coins leaves the 100 starting coins.
        Assert.Contains("coinText: 100\n", shown.Replace("\r", ""));
        Assert.Contains("zombie at (", shown);
        Assert.Contains("panels shown: UnlockedAutoWeapon", shown);
        // Program.Run saves PlayerPrefs when input ends, which creates the file.
        Assert.True(File.Exists(prefsFile));
    }

    [Fact]
    public void GameStartsPausedBehindTheStartPageUntilLetsPlay()
    {
        // While paused, timeScale 0 makes each frame's deltaTime 0, so game time stands still and
        // the spawner's invoke never comes due.
        Engine.Run(3);
        Assert.True(pm.StartUpPage.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Empty(Object.FindObjectsOfType<ZombieStats>());

        Play();
        Assert.False(pm.StartUpPage.activeSelf);
        Engine.Run(2.1f);
        // One spawn interval of 2 s has passed, so exactly one zombie.
        Assert.Single(Object.FindObjectsOfType<ZombieStats>());
    }

    [Fact]
    public void FirstRunStockIsSavedAndReadBackAtTheNextStart()
    {
        Assert.Equal(new[] { 100, 5, 1, 100, 2 }, new[] { pm.coinCounter, pm.BaseHealth, pm.LightAmmoLevel, pm.LightAmmoQuantity, pm.LightAmmoDamage });
        Assert.Equal(new[] { 1, 5, 1, 3, 1, 5, 1, 10, 1, 15 }, new[] { pm.HeavyAmmoLevel, pm.HeavyAmmoDamage, pm.ExplosiveAmmoLevel,
            pm.ExplosiveAmmoDamage, pm.ShockAmmoLevel, pm.ShockAmmoDamage, pm.FreezeAmmoLevel, pm.FreezeAmmoDamage, pm.FireAmmoLevel, pm.FireAmmoDamage });

        Press(pm.PurchaseLightAmmo);
        PlayerPrefs.Save();
        PurchasingManager next = new Scene(prefsFile).purchasingManager;
        Assert.Equal((95, 110), (next.coinCounter, next.LightAmmoQuantity));
    }

    [Fact]
    public void SemiFireSpendsARoundAndHitsForTheAmmoDamageOrOpensTheNoAmmoPanel()
    {
        Play();
        ZombieStats zombie = ZombieAt(0, 2);
        Press(scene.player.Shoot);
        // Ten frames; a bullet moves 0.4 units a frame, so it comes within one unit of the zombie
        // at y 2 after a few frames.
        Engine.Run(0.2f);
        // One light round spent and the light damage of 2 taken: 100 to 99 rounds, 10 to 8 health.
        Assert.Equal(99, pm.LightAmmoQuantity);
        Assert.Equal(8f, zombie.currentHealth);

        // No shock rounds are owned at the first run, so shooting opens the no-ammo panel and
        // pauses.
        SelectAmmo("Shock");
        Press(scene.player.Shoot);
        Assert.True(scene.player.NoAmmoSelectedPanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Press(scene.player.ResumeGame);
        Assert.False(scene.player.NoAmmoSelectedPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Press(scene.player.Shoot);
        Press(scene.player.GoToShop);
        Assert.False(scene.player.NoAmmoSelectedPanel.activeSelf);
        Assert.True(scene.shopManager.BuyAmmoTab.activeSelf);
    }

    [Fact]
    public void AutoFireBoughtFor2000CoinsFiresAtTheFireRateUntilStopped()
    {
        Press(pm.GunUpgradeToAutomatic);
        Assert.True(pm.NotEnoughCoins.activeSelf);
        Assert.False(pm.GunSwitchPanel.activeSelf);

        Press(pm.TESTCOINS);
        Press(pm.GunUpgradeToAutomatic);
        // TESTCOINS adds 2000, making 2100, and the upgrade costs 2000.
        Assert.Equal(100, pm.coinCounter);
        Assert.True(pm.GunSwitchPanel.activeSelf);
        Press(scene.player.ToggleSemiOn);
        Assert.Equal((true, false), (scene.player.AutoCheck.interactable, scene.player.SemiCheck.interactable));
        Press(scene.player.ToggleAutoOn);
        Assert.Equal((false, true), (scene.player.AutoCheck.interactable, scene.player.SemiCheck.interactable));

        Play();
        Press(scene.player.Shoot);
        Engine.Run(0.9f); // shots 0.1, 0.4 and 0.7 s after the press
        Assert.Equal(97, pm.LightAmmoQuantity);
        // Bullets live 3 s, so all three shots are still in the scene; the bullet prefab is out of
        // the scene and is not counted.
        Assert.Equal(3, Object.FindObjectsOfType<Rigidbody>().Count(body => body.gameObject.tag == "Bullet"));
        Press(scene.player.StopShooting);
        Engine.Run(1);
        Assert.Equal(97, pm.LightAmmoQuantity);
    }

    [Fact]
    public void FireRateUpgradeCosts100TimesTheLevelUntilTheMaxPanel()
    {
        PlayerContoller player = scene.player;
        Press(player.FireRateUpgrade);
        // The first upgrade, from level 1, costs 100 and takes all the starting coins.
        Assert.Equal((2, 0), (player.fireRateLevel, pm.coinCounter));
        Assert.Equal(0.285f, player.fireRate, 4);
        Press(player.FireRateUpgrade);
        Assert.True(player.NotEnoughCoinsPanel.activeSelf);
        Assert.Equal(2, player.fireRateLevel);
        // Scene gives NotEnoughCoinsPanel and NotEnoughCoins one shared object, so this handler
        // closes the panel the player's script opened.
        Press(scene.playerStats.ReturnToShop);
        Assert.False(player.NotEnoughCoinsPanel.activeSelf);

        for (int i = 0; i < 6; i++) Press(pm.TESTCOINS);
        for (int i = 0; i < 12; i++) Press(player.FireRateUpgrade);
        Assert.False(player.FireRateMax.activeSelf);
        Press(player.FireRateUpgrade);
        Assert.Equal(15, player.fireRateLevel);
        // Six TESTCOINS give 12000; thirteen upgrades from levels 2 to 14 cost 100 × (2 + … + 14)
        // = 10400, leaving 1600.
        Assert.Equal(12000 - 100 * (2 + 14) * 13 / 2, pm.coinCounter);
        Assert.True(player.FireRateMax.activeSelf);
        // FireRatePanel is one of the panels Scene shows at start; reaching the maximum hides it.
        Assert.False(player.FireRatePanel.activeSelf);
    }

    [Fact]
    public void ShopPagesPauseTheGameAndResumeGameClosesThem()
    {
        ShopManager shop = scene.shopManager;
        Play();
        Press(shop.UpgradePage);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(shop.UpgradeTab.activeSelf);
        Press(shop.WeaponUpgradesPage);
        Assert.Equal(new[] { true, false, false }, new[] { shop.WeaponUpgradesTab.activeSelf, shop.AmmoUpgradesTab.activeSelf, shop.BuyAmmoTab.activeSelf });
        Press(shop.AmmoUpgradesPage);
        Assert.Equal(new[] { false, true, false }, new[] { shop.WeaponUpgradesTab.activeSelf, shop.AmmoUpgradesTab.activeSelf, shop.BuyAmmoTab.activeSelf });
        Press(shop.BuyAmmoPage);
        Assert.Equal(new[] { false, false, true }, new[] { shop.WeaponUpgradesTab.activeSelf, shop.AmmoUpgradesTab.activeSelf, shop.BuyAmmoTab.activeSelf });
        Press(shop.ResumeGame);
        Assert.Equal(1f, Time.timeScale);
        Assert.DoesNotContain(true, new[] { shop.UpgradeTab.activeSelf, shop.WeaponUpgradesTab.activeSelf, shop.AmmoUpgradesTab.activeSelf, shop.BuyAmmoTab.activeSelf });

        Press(pm.GunUpgradeToAutomatic);
        Assert.True(pm.NotEnoughCoins.activeSelf);
        Press(scene.playerStats.ReturnToShop);
        Assert.False(pm.NotEnoughCoins.activeSelf);
    }

    [Fact]
    public void AmmoIsBoughtAndUpgradedForItsCostOrTheNotEnoughCoinsPanelOpens()
    {
        (Action buy, Func<int> rounds, int added, int cost)[] purchases =
        {
            (pm.PurchaseLightAmmo100, () => pm.LightAmmoQuantity, 200, 100),
            (pm.PurchaseLightAmmo, () => pm.LightAmmoQuantity, 10, 5),
            (pm.PurchaseHeavyAmmo, () => pm.HeavyAmmoQuantity, 1, 5),
            (pm.PurchaseExplosiveAmmo, () => pm.ExplosiveAmmoQuantity, 1, 15),
            (pm.PurchaseShockAmmo, () => pm.ShockAmmoQuantity, 1, 15),
            (pm.PurchaseFreezeAmmo, () => pm.FreezeAmmoQuantity, 1, 15),
            (pm.PurchaseFireAmmo, () => pm.FireAmmoQuantity, 1, 15),
        };
        (Action upgrade, Func<int> level, Func<int> damage, int damageAdded, int costPerLevel)[] upgrades =
        {
            (pm.LightAmmoLevelUpgrade, () => pm.LightAmmoLevel, () => pm.LightAmmoDamage, 1, 2),
            (pm.HeavyAmmoLevelUpgrade, () => pm.HeavyAmmoLevel, () => pm.HeavyAmmoDamage, 3, 4),
            (pm.ExplosiveAmmoLevelUpgrade, () => pm.ExplosiveAmmoLevel, () => pm.ExplosiveAmmoDamage, 3, 6),
            (pm.ShockAmmoLevelUpgrade, () => pm.ShockAmmoLevel, () => pm.ShockAmmoDamage, 5, 8),
            (pm.FreezeAmmoLevelUpgrade, () => pm.FreezeAmmoLevel, () => pm.FreezeAmmoDamage, 10, 10),
            (pm.FireAmmoLevelUpgrade, () => pm.FireAmmoLevel, () => pm.FireAmmoDamage, 15, 12),
        };

        // The 100 starting coins buy 200 light rounds; then nothing is affordable.
        Press(pm.PurchaseLightAmmo100);
        // The hundred-pack adds 200 rounds for 100 coins: 100 + 200 = 300 rounds and 0 coins.
        Assert.Equal((300, 0), (pm.LightAmmoQuantity, pm.coinCounter));
        foreach (Action refused in purchases.Select(p => p.buy).Concat(upgrades.Select(u => u.upgrade)))
        {
            // Closes the previous refusal's panel first, so each assertion below sees the panel
            // this press opened.
            Press(scene.playerStats.ReturnToShop);
            Press(refused);
            Assert.True(pm.NotEnoughCoins.activeSelf);
        }
        Assert.Equal(0, pm.coinCounter);
        // The first two entries both read LightAmmoQuantity.
        Assert.Equal(new[] { 300, 300, 0, 0, 0, 0, 0 }, purchases.Select(p => p.rounds()));
        Assert.All(upgrades, u => Assert.Equal(1, u.level()));

        // The 2000 coins cover everything below: 170 for the purchases and 3 × (2 + 4 + 6 + 8 + 10
        // + 12) = 126 for two upgrades of each type.
        Press(pm.TESTCOINS);
        foreach ((Action buy, Func<int> rounds, int added, int cost) in purchases)
        {
            int coinsBefore = pm.coinCounter, roundsBefore = rounds();
            Press(buy);
            Assert.Equal((roundsBefore + added, coinsBefore - cost), (rounds(), pm.coinCounter));
        }
        foreach ((Action upgrade, Func<int> level, Func<int> damage, int damageAdded, int costPerLevel) in upgrades)
        {
            for (int from = 1; from <= 2; from++)
            {
                int coinsBefore = pm.coinCounter, damageBefore = damage();
                Press(upgrade);
                // An upgrade from level n costs n times costPerLevel: light costs 2 from level 1,
                // then 4 from level 2.
                Assert.Equal((from + 1, damageBefore + damageAdded, coinsBefore - costPerLevel * from), (level(), damage(), pm.coinCounter));
            }
        }
    }

    [Fact]
    public void BaseHealthGoesUpToTenAndTheGameIsOverAtZero()
    {
        Press(pm.BaseHealthUpgrade);
        // From the starting health of 5, one upgrade to 6 costs the 100 starting coins.
        Assert.Equal((6, 0), (pm.BaseHealth, pm.coinCounter));
        Press(pm.BaseHealthUpgrade);
        Assert.True(pm.NotEnoughCoins.activeSelf);
        Assert.Equal(6, pm.BaseHealth);

        Press(pm.TESTCOINS);
        for (int i = 0; i < 5; i++) Press(pm.BaseHealthUpgrade);
        // Four more upgrades at 100 each bring health to 10 and coins from 2000 to 1600; the fifth
        // press finds health full, costs nothing and opens the panel.
        Assert.Equal((10, 1600), (pm.BaseHealth, pm.coinCounter));
        Assert.True(pm.AlreadyFullHealth.activeSelf);
        // AlreadyFullHealth shares its object with the field Scene maps from
        // AlreadyEnoughHealthTab, through which the shop's ResumeGame closes it.
        Press(scene.shopManager.ResumeGame);
        Assert.False(pm.AlreadyFullHealth.activeSelf);
        Press(pm.AdFriendReward);
        Assert.True(pm.AlreadyFullHealth.activeSelf);
        Press(pm.BaseTakeDamage);
        // One point of damage leaves 9, and the ad reward restores it to 10.
        Press(pm.AdFriendReward);
        Assert.Equal(10, pm.BaseHealth);

        Play();
        // Nine hits take 10 down to 1; the extra frame before each check gives an Update the
        // chance to open the game over panel.
        for (int i = 0; i < 9; i++) Press(pm.BaseTakeDamage);
        Frame();
        Assert.False(pm.GameOverPanel.activeSelf);
        Press(pm.BaseTakeDamage);
        Frame();
        Assert.True(pm.GameOverPanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void DailyAdAndTestRewardsAddCoins()
    {
        Press(pm.DailyCoinReward);
        // 100 starting coins plus the daily 500, then 50 for the ad.
        Assert.Equal(600, pm.coinCounter);
        Press(pm.AdCoinReward);
        Assert.Equal(650, pm.coinCounter);
        Press(pm.TESTCOINS);
        Assert.Equal("2650", pm.coinText.text);
    }

    [Fact]
    public void ZombiesComeInWavesWithHealthTimesTheWaveAndEachWaveIsPaid()
    {
        // Two zombies a wave, so the first wave ends at the 4 s spawn.
        scene.zombieSpawner.zombiesPerWave = 2;
        Play();
        Engine.Run(4.1f); // spawns at 2 and 4 s: the whole first wave
        Assert.Equal(new[] { 10f, 10f }, Object.FindObjectsOfType<ZombieStats>().Select(z => z.Health));
        Assert.All(Object.FindObjectsOfType<ZombieStats>(), z => Assert.InRange(z.transform.position.x, -6f, 4f));
        // Paid once, when the second zombie of the wave spawns.
        Assert.Equal(100 + scene.zombieSpawner.waveCoinReward, pm.coinCounter);

        // The spawn at 6 s finds the wave full and starts wave 2, so the new zombie has 10 × 2 =
        // 20 health.
        Engine.Run(2);
        Assert.Equal(2, scene.zombieSpawner.loopCount);
        // GameObject's constructor appends to the scene list and FindObjectsOfType keeps that
        // order, so Last is the newest zombie.
        Assert.Equal(20f, Object.FindObjectsOfType<ZombieStats>().Last().Health);
    }

    [Fact]
    public void KillsPayAndScoreAndEachAmmoTypeHurtsByItsOwnRule()
    {
        Play();
        Kill(ZombieAt(-5, 8));
        Kill(ZombieAt(-5, 8));
        // Two kills at the ZombieCoinReward of 5 that Scene sets: 100 + 10 = 110, and one point of
        // score each.
        Assert.Equal(110, pm.coinCounter);
        Assert.Equal(2, scene.playerStats.Score);

        ZombieStats shocked = ZombieHitWith("Shock");
        Engine.Run(0.1f);
        // One frame at full speed before the hit, then five at half speed.
        Assert.Equal(8f - 0.02f - 5 * 0.01f, shocked.transform.position.y, 3);
        Engine.Run(0.2f);
        // One shock hit of 5 damage takes the 10 health to 5.
        Assert.Equal(5f, shocked.currentHealth);

        ZombieStats frozen = ZombieHitWith("Freeze");
        Engine.Run(0.1f);
        // Only the frame before the hit moved it, so the freeze holds it in place.
        Assert.Equal(8f - 0.02f, frozen.transform.position.y, 3);

        ZombieStats exploding = ZombieHitWith("Explosive");
        // The explosive hit does not hurt at once; its damage of 3 comes later, to 7 and then to
        // 4.
        Assert.Equal(10f, exploding.currentHealth);
        Engine.Run(0.3f);
        Assert.Equal(7f, exploding.currentHealth);
        Engine.Run(0.5f);
        Assert.Equal(4f, exploding.currentHealth);

        ZombieStats burning = ZombieHitWith("Fire");
        Engine.Run(0.3f);
        // A fire hit of 15 damage is more than the 10 health.
        Assert.False(Alive(burning));
    }

    [Fact]
    public void KillingALootZombieOpensTheSupplyDropToCollect()
    {
        Play();
        // The loot spawner's first invoke is due after 30 s, with loopCount 1, so Health stays 10
        // × 1.
        Engine.Run(30.1f);
        LootZombieStats loot = Object.FindObjectsOfType<LootZombieStats>().Single();
        Assert.Equal(10f, loot.Health);
        // Four light hits of 2 leave 2 health; the fifth kills, and Press runs the frame in which
        // the panel opens.
        for (int i = 0; i < 4; i++) loot.HitTarget();
        Assert.False(pm.SupplyDropPanel.activeSelf);
        Press(loot.HitTarget);
        Assert.True(pm.SupplyDropPanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.InRange(pm.SupplyDropCoinsAmount, 30, 299);
        Assert.InRange(pm.SupplyDropLightAmmoAmount, 10, 99);
        Assert.All(new[] { pm.SupplyDropHeavyAmmoAmount, pm.SupplyDropExplosiveAmmoAmount, pm.SupplyDropShockAmmoAmount,
            pm.SupplyDropFreezeAmmoAmount, pm.SupplyDropFireAmmoAmount }, amount => Assert.InRange(amount, 1, 9));

        int coins = pm.coinCounter + pm.SupplyDropCoinsAmount, fireRounds = pm.FireAmmoQuantity + pm.SupplyDropFireAmmoAmount;
        Press(pm.CollectSupplyDrop);
        Assert.Equal((coins, fireRounds), (pm.coinCounter, pm.FireAmmoQuantity));
        Assert.False(pm.SupplyDropPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal((0, true), (pm.SupplyDropCoinsAmount, pm.ResetSupplyDropAmounts));
        Engine.Run(2);
        // The flag set by collecting is cleared again within 2 s of game time.
        Assert.False(pm.ResetSupplyDropAmounts);
    }

    [Fact]
    public void ScoreCountsKillsTheHighScoreIsKeptAndGunDamageFollowsTheAmmo()
    {
        Play();
        Kill(ZombieAt(-5, 8));
        Assert.Equal("Score: 1", scene.playerStats.scoreText.text);
        // The light damage of 2; choosing fire stores its damage of 15 under GunDamage.
        Assert.Equal(2, scene.playerStats.GunDamage);
        SelectAmmo("Fire");
        Assert.Equal(15, PlayerPrefs.GetInt("GunDamage"));

        PlayerPrefs.Save();
        PlayerStats next = new Scene(prefsFile).playerStats;
        // The new Scene starts Score at 0 but reads the saved high score of 1.
        Assert.Equal((0, 1), (next.Score, next.HighScore));
    }

    [Fact]
    public void PlayerMovesSidewaysAndStaysBetweenMinus6And4()
    {
        Transform player = scene.player.transform;
        Play();
        Press(scene.playerMovement.MoveLeft);
        Engine.Run(2);
        // PlayerSpeed 5 over 2 s would reach -10, so the position is clamped at -6.
        Assert.Equal(-6f, player.position.x);
        Press(scene.playerMovement.MoveRight);
        Press(scene.playerMovement.SetVelocityZero);
        Engine.Run(1);
        Assert.Equal(-5.9f, player.position.x, 3); // one frame to the right
        Press(scene.playerMovement.MoveRight);
        Engine.Run(3);
        // From -5.9, 3 s at 5 units a second would pass 4, where it is clamped.
        Assert.Equal(4f, player.position.x);
    }

    [Fact]
    public void MusicIsMutedWhileTheGameIsPaused()
    {
        Frame();
        Assert.True(scene.player.Music.mute);
        Play();
        Assert.False(scene.player.Music.mute);
    }

    [Fact]
    public void ChosenHeavyAmmoFiresAHeavyRoundForTheHeavyDamage()
    {
        Press(pm.PurchaseHeavyAmmo);
        SelectAmmo("Heavy");
        Play();
        ZombieStats zombie = ZombieAt(0, 2);
        Press(scene.player.Shoot);
        Engine.Run(0.2f);
        // The single heavy round is spent and the light rounds are untouched; heavy damage 5 takes
        // the zombie from 10 to 5.
        Assert.Equal((0, 100), (pm.HeavyAmmoQuantity, pm.LightAmmoQuantity));
        Assert.Equal(5f, zombie.currentHealth);
    }
}
