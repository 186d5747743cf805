using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scene as the Unity editor holds it: the objects the scripts find by name, the
/// references between the scripts, a plain object for each panel, Text, Button, sound and effect
/// field, and the prefabs. Building it starts the engine and runs the first frame.
/// </summary>
public class Scene
{
    // The panels the game shows when it first starts; the others start hidden.
    static readonly string[] shownPanels = { "StartUpPage", "UnlockedAutoWeapon", "CompletedUnlockWeapon", "FireRatePanel" };

    // Fields of different scripts that one panel in the scene stands behind: one script opens it,
    // another closes it.
    static readonly Dictionary<string, string> samePanel = new Dictionary<string, string>
    {
        ["NotEnoughCoinsPanel"] = "NotEnoughCoins",
        ["AlreadyEnoughHealthTab"] = "AlreadyFullHealth",
    };

    public readonly PurchasingManager purchasingManager;
    public readonly ShopManager shopManager;
    public readonly PlayerContoller player;
    public readonly PlayerMovement playerMovement;
    public readonly PlayerStats playerStats;
    public readonly Gun gun;
    public readonly ZombieSpawner zombieSpawner;
    public readonly LootZombieSpawner lootZombieSpawner;
    public readonly GameObject zombiePrefab;
    public readonly GameObject lootZombiePrefab;
    public readonly List<GameObject> panels = new List<GameObject>();
    readonly Dictionary<string, object> fieldObjects = new Dictionary<string, object>();

    public Scene(string playerPrefsFile)
    {
        Engine.Start(playerPrefsFile);

        purchasingManager = new GameObject("PurchasingManager").AddComponent<PurchasingManager>();
        shopManager = new GameObject("ShopManager").AddComponent<ShopManager>();

        GameObject playerObject = new GameObject("Player");
        playerObject.AddComponent<Rigidbody>();
        playerMovement = playerObject.AddComponent<PlayerMovement>();
        playerMovement.PlayerSpeed = 5f;
        playerStats = playerObject.AddComponent<PlayerStats>();
        gun = playerObject.AddComponent<Gun>();
        player = playerObject.AddComponent<PlayerContoller>();
        player.shopManager = shopManager;
        player.purchasingManager = purchasingManager;
        player.playerStats = playerStats;
        player.gun = gun;

        GameObject bullet = Engine.Prefab(new GameObject("Bullet") { tag = "Bullet" });
        bullet.AddComponent<Rigidbody>();
        gun.bullet = bullet;

        // Zombies come down the screen from y 10 to the player at y 0.
        zombiePrefab = Engine.Prefab(new GameObject("Zombie"));
        zombiePrefab.AddComponent<Rigidbody>();
        ZombieStats zombie = zombiePrefab.AddComponent<ZombieStats>();
        zombie.Health = 10;
        zombie.speed = -1;
        zombie.ZombieCoinReward = 5;
        zombie.ZombieDeathScore = 1;

        lootZombiePrefab = Engine.Prefab(new GameObject("LootZombie"));
        lootZombiePrefab.AddComponent<Rigidbody>();
        LootZombieStats lootZombie = lootZombiePrefab.AddComponent<LootZombieStats>();
        lootZombie.Health = 10;
        lootZombie.speed = -1;

        GameObject zombieSpawnManager = new GameObject("ZombieSpawnManager");
        zombieSpawnManager.transform.position = new Vector3(0, 10, 0);
        zombieSpawner = zombieSpawnManager.AddComponent<ZombieSpawner>();
        zombieSpawner.zombiePrefabs = new[] { zombiePrefab };
        playerStats.zombieSpawner = zombieSpawner;

        GameObject lootZombieSpawnManager = new GameObject("LootZombieSpawnManager");
        lootZombieSpawnManager.transform.position = new Vector3(0, 10, 0);
        lootZombieSpawner = lootZombieSpawnManager.AddComponent<LootZombieSpawner>();
        lootZombieSpawner.lootZombiePrefab = lootZombiePrefab;

        foreach (MonoBehaviour script in new MonoBehaviour[] { purchasingManager, shopManager, player, playerStats, zombie, lootZombie })
        {
            FillFields(script);
        }

        Engine.Run(Engine.FrameLength);
    }

    /// <summary>The scripts whose public methods the UI's buttons call.</summary>
    public MonoBehaviour[] ButtonScripts => new MonoBehaviour[] { purchasingManager, shopManager, player, playerMovement, playerStats };

    // Gives each empty panel, Text, Button, AudioSource, AudioClip and effect field a plain object
    // of its own, named after the field; missing art is a blank placeholder.
    void FillFields(MonoBehaviour script)
    {
        foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
        {
            string name = samePanel.GetValueOrDefault(field.Name, field.Name);
            if (!fieldObjects.TryGetValue(name, out object value))
            {
                fieldObjects[name] = value = MakeFieldObject(field.FieldType, name);
            }
            if (value != null) field.SetValue(script, value);
        }
    }

    object MakeFieldObject(Type type, string name)
    {
        if (type == typeof(AudioClip)) return new AudioClip { name = name };
        if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
        if (type != typeof(GameObject)) return null;

        GameObject made = new GameObject(name);
        if (name.Contains("Effect")) return Engine.Prefab(made);
        made.SetActive(shownPanels.Contains(name));
        panels.Add(made);
        return made;
    }
}
