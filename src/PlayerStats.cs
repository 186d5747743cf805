/*
 * Each frame, reads the damage for the selected ammo type from PlayerPrefs and republishes it
 * under GunDamage. It also shows the score taken from the ZombiesDead key and raises the stored
 * high score when that score is beaten.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerStats : MonoBehaviour
{
    public int Score;
    public Text scoreText;
    public Text scoreTextTwo;

    public int HighScore;
    public Text highScoreText;
    
    public Text gunDamageText;

    public GameObject NotEnoughCoins;

    public ZombieSpawner zombieSpawner;

    public int GunDamage = 5;

    void Start()
    {
        // Score is read from this key every frame, so clearing it here restarts the count at 0 for
        // the scene.
        PlayerPrefs.SetInt("ZombiesDead", 0);
        Score = 0;
        HighScore = PlayerPrefs.GetInt("HighScore");
    }

    void Update()
    {

        if(PlayerPrefs.GetString("AmmoType") == "Light")
        {
            GunDamage = PlayerPrefs.GetInt("LightAmmoDamage");
        }
        else if(PlayerPrefs.GetString("AmmoType") == "Heavy")
        {
            GunDamage = PlayerPrefs.GetInt("HeavyAmmoDamage");
        }
        else if(PlayerPrefs.GetString("AmmoType") == "Explosive")
        {
            GunDamage = PlayerPrefs.GetInt("ExplosiveAmmoDamage");
        }
        else if(PlayerPrefs.GetString("AmmoType") == "Shock")
        {
            GunDamage = PlayerPrefs.GetInt("ShockAmmoDamage");
        }
        else if(PlayerPrefs.GetString("AmmoType") == "Freeze")
        {
            GunDamage = PlayerPrefs.GetInt("FreezeAmmoDamage");
        }
        else if(PlayerPrefs.GetString("AmmoType") == "Fire")
        {
            GunDamage = PlayerPrefs.GetInt("FireAmmoDamage");
        }
        else
        {
            // Replaces a missing or unknown type; GunDamage keeps its previous value for this
            // frame.
            PlayerPrefs.SetString("AmmoType", "Light");
        }

        Score = PlayerPrefs.GetInt("ZombiesDead");

        scoreText.text = "Score: " + Score;
        scoreTextTwo.text = "Score: " + Score;

        // For example, a stored high score of 20 and a Score of 21 writes 21; a tie leaves it
        // unchanged.
        if(Score > PlayerPrefs.GetInt("HighScore")) {PlayerPrefs.SetInt("HighScore", Score);}

        PlayerPrefs.SetInt("GunDamage", GunDamage);
    }

    public void ReturnToShop()
    {
        NotEnoughCoins.SetActive(false);
    }
}
