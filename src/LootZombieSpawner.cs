using UnityEngine;

/// <summary>
/// Spawns a loot zombie every spawnInterval seconds while the game runs. loopCount counts the
/// rounds from 1, and LootZombieStats multiplies the loot zombie's Health by it.
/// </summary>
public class LootZombieSpawner : MonoBehaviour
{
    public GameObject lootZombiePrefab;
    public float spawnInterval = 30f;
    public int loopCount;

    void Start()
    {
        InvokeRepeating("SpawnLootZombie", spawnInterval, spawnInterval);
    }

    void SpawnLootZombie()
    {
        // Counted before the spawn, so the first loot zombie reads loopCount 1 in its Start.
        loopCount++;
        Instantiate(lootZombiePrefab, new Vector3(Random.Range(-6f, 4f), transform.position.y, 0), transform.rotation);
    }
}
