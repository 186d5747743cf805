using UnityEngine;

/// <summary>
/// Spawns zombies in waves while the game runs. loopCount is the current wave, from 1, and
/// ZombieStats multiplies each zombie's Health by it. When the last zombie of a wave has spawned
/// the wave reward is paid, and the next spawn starts the next wave.
/// </summary>
public class ZombieSpawner : MonoBehaviour
{
    public GameObject[] zombiePrefabs;
    public float spawnInterval = 2f;
    public int zombiesPerWave = 10;
    public int waveCoinReward = 100;
    public int loopCount = 1;
    int zombiesSpawned;

    void Start()
    {
        // PurchasingManager reads the reward from PlayerPrefs in its Update, long before the first
        // wave ends.
        PlayerPrefs.SetInt("WaveCoinReward", waveCoinReward);

        // Invokes run in game time, so nothing spawns while the game is paused.
        InvokeRepeating("SpawnZombie", spawnInterval, spawnInterval);
    }

    void SpawnZombie()
    {
        // The wave count goes up only here, so the last zombie of a wave still reads its own
        // wave's loopCount in its Start, on the next frame.
        if(zombiesSpawned >= zombiesPerWave)
        {
            loopCount++;
            zombiesSpawned = 0;
        }

        // x between -6 and 4, the range PlayerMovement keeps the player in.
        GameObject zombie = zombiePrefabs[Random.Range(0, zombiePrefabs.Length)];
        Instantiate(zombie, new Vector3(Random.Range(-6f, 4f), transform.position.y, 0), transform.rotation);
        zombiesSpawned++;

        if(zombiesSpawned >= zombiesPerWave)
        {
            GameObject PurchasingManagerObject = GameObject.Find("PurchasingManager");
            PurchasingManagerObject.GetComponent<PurchasingManager>().AddWaveCompletionReward();
        }
    }
}
