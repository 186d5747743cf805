/*
 * Moves a zombie each frame, applies bullet damage when it collides with objects tagged Bullet,
 * and pays out coins and score when it dies. Start scales health by the spawner's loop count. Each
 * Update reads the ammo type from PlayerPrefs into Damage, so HitTarget and the repeating damage
 * callbacks use whatever ammo value was current when they run. Light and Heavy hits subtract
 * Damage at once, while the other four types set a status flag and start a repeating damage
 * callback that a matching Stop method later cancels. Death is handled in both Update and
 * HitTarget, and the Dead flag makes it run once.
 */
using UnityEngine;

public class ZombieStats : MonoBehaviour
{

    public string ZombieType;
    public float Health;
    /// <summary>
    /// Remaining health: every damage path subtracts Damage from it, and the death sequence runs at
    /// zero or below.
    /// </summary>
    public float currentHealth;
    public float speed;
    public GameObject DeathEffect;
    public GameObject ExplosiveBulletEffect;
    public bool Exploding;
    public GameObject ShockBulletEffect;
    public bool Shocked;
    public GameObject FreezeBulletEffect;
    public GameObject FreezeBulletEffectBoss;
    public bool Frozen;
    public GameObject FireBulletEffect;
    public bool OnFire;
    // Set by the first death, so that hits and Updates before the deferred Destroy pay nothing more.
    bool Dead;
    public int KillCounter;
    public int ZombieCoinReward;
    /// <summary>
    /// Set at death to the stored ZombiesDead total plus ZombieDeathScore, then written back.
    /// </summary>
    public int ZombiesDead;
    public int ZombieDeathScore;
    public string AmmoType;
    /// <summary>
    /// Refreshed every frame from PlayerPrefs, and it keeps its previous value when the stored ammo
    /// name matches none of the six checked names.
    /// </summary>
    public float Damage;
    public AudioSource damageSound;
    public AudioClip damageSoundToPlay;

    // Use this for initialization
    void Start()
    {
        Exploding = false;
        Shocked = false;
        Frozen = false;
        OnFire = false;
        // Looks the spawner up by object name; its loopCount multiplies the inspector Health, e.g.
        // Health 50 with loopCount 3 gives 150, and a loopCount of 0 gives 0, so the first Update
        // kills the zombie.
        GameObject ZombieSpawnManager = GameObject.Find("ZombieSpawnManager");
        ZombieSpawner zombieSpawner = ZombieSpawnManager.GetComponent<ZombieSpawner>();


        Health = Health * zombieSpawner.loopCount;
        currentHealth = Health;

    }

    // Update is called once per frame
    void Update()
    {


        // Shocked is tested before Frozen, so a zombie with both flags set moves at half speed
        // instead of standing still.
        if (!Frozen && !Shocked)
        {
            ZombieMoving();

        }
        else if(Shocked)
        {
            ZombieShocked();
        }
        else if(Frozen)
        {
            ZombieFrozen();
        }

        // Ammo Damage
        AmmoType = PlayerPrefs.GetString("AmmoType");

        // Each check reads the preference again, and the stored name picks the key that supplies
        // Damage; for example, Heavy loads HeavyAmmoDamage, and the int becomes a float.
        if (PlayerPrefs.GetString("AmmoType") == "Light")
        {

            Damage = PlayerPrefs.GetInt("LightAmmoDamage");


        }
        if (PlayerPrefs.GetString("AmmoType") == "Heavy")
        {

            Damage = PlayerPrefs.GetInt("HeavyAmmoDamage");


        }

        if (PlayerPrefs.GetString("AmmoType") == "Explosive")
        {

            Damage = PlayerPrefs.GetInt("ExplosiveAmmoDamage");


        }

        if (PlayerPrefs.GetString("AmmoType") == "Shock")
        {

            Damage = PlayerPrefs.GetInt("ShockAmmoDamage");


        }
        if (PlayerPrefs.GetString("AmmoType") == "Freeze")
        {

            Damage = PlayerPrefs.GetInt("FreezeAmmoDamage");


        }
        if (PlayerPrefs.GetString("AmmoType") == "Fire")
        {

            Damage = PlayerPrefs.GetInt("FireAmmoDamage");


        }


        // If Dead
        if (currentHealth <= 0 && !Dead)
        {
            Dead = true;
            GameObject PurchasingManagerObject = GameObject.Find("PurchasingManager");
            PurchasingManager purchasingscript = PurchasingManagerObject.GetComponent<PurchasingManager>();

            // The KillCounter preference is overwritten with this zombie's coin reward, not added
            // to, just before AddKillCoins is called.
            PlayerPrefs.SetInt("KillCounter", ZombieCoinReward);
            purchasingscript.AddKillCoins();
            // Accumulates the kill score, e.g. a stored 10 plus a ZombieDeathScore of 2 writes 12.
            ZombiesDead = PlayerPrefs.GetInt("ZombiesDead") + ZombieDeathScore;
            PlayerPrefs.SetInt("ZombiesDead", ZombiesDead);
            GameObject DeathParticle = Instantiate(DeathEffect, transform.position, transform.rotation);
            // The death particle is removed after 2 seconds, and the zombie's own Destroy takes
            // effect at the end of the current frame.
            Destroy(DeathParticle, 2);
            Destroy(gameObject);
        }


    }

    public void ZombieMoving()
    {
        transform.Translate(Vector3.up * speed * Time.deltaTime);
    }
    public void ZombieFrozen()
    {
        transform.Translate(Vector3.up * 0 * Time.deltaTime);
    }

    public void ZombieShocked()
    {

        transform.Translate(Vector3.up * (speed / 2) * Time.deltaTime);

    }

    /// <summary>
    /// Runs on each Bullet collision; if health is already gone it repeats the death sequence from
    /// Update, otherwise it applies the stored ammo type using the Damage set by the latest Update.
    /// </summary>
    public void HitTarget()
    {

        if (currentHealth <= 0 && !Dead)
        {

            Dead = true;
            GameObject PurchasingManagerObject = GameObject.Find("PurchasingManager");
            PurchasingManager purchasingscript = PurchasingManagerObject.GetComponent<PurchasingManager>();

            PlayerPrefs.SetInt("KillCounter", ZombieCoinReward);
            purchasingscript.AddKillCoins();
            ZombiesDead = PlayerPrefs.GetInt("ZombiesDead") + ZombieDeathScore;
            PlayerPrefs.SetInt("ZombiesDead", ZombiesDead);
            GameObject DeathParticle = Instantiate(DeathEffect, transform.position, transform.rotation);
            Destroy(DeathParticle, 2);
            Destroy(gameObject);

        }
        else if (currentHealth > 0)
        {



            // Light Bullet Damage
            if (PlayerPrefs.GetString("AmmoType") == "Light")
            {
                currentHealth = currentHealth - Damage;
                // Only Light hits play the damage sound.
                damageSound.PlayOneShot(damageSoundToPlay, 1f);

            }

            if (PlayerPrefs.GetString("AmmoType") == "Heavy")
            {
                currentHealth = currentHealth - Damage;

            }

            // Explosive Bullet Damage
            if (PlayerPrefs.GetString("AmmoType") == "Explosive")
            {


                // The first tick comes after 0.2 s and the rest follow every 0.5 s; each further
                // Explosive hit schedules one more repeat, and StopExploding cancels them all by
                // name.
                InvokeRepeating("ExplosiveDamage", 0.2f, 0.5f);
                Exploding = true;


            }

            // Shock Bullet Damage
            if (PlayerPrefs.GetString("AmmoType") == "Shock")
            {


                InvokeRepeating("ShockDamage", 0.2f, 0.5f);
                Shocked = true;

            }

            // Freeze Bullet Damage
            if (PlayerPrefs.GetString("AmmoType") == "Freeze")
            {



                // Freeze ticks every 3 s rather than every 0.5 s like the other status types.
                InvokeRepeating("FreezeDamage", 0.2f, 3f);
                Frozen = true;


            }

            // Fire Bullet Damage
            if (PlayerPrefs.GetString("AmmoType") == "Fire")
            {


                InvokeRepeating("FireDamage", 0.2f, 0.5f);
                OnFire = true;
            }


        }
    }

    // Explosive Bullet Damage
    public void ExplosiveDamage()
    {
        // Each tick spawns a 3-second effect and subtracts Damage; StopExploding first runs 3 s
        // after the first tick, and that first run cancels every pending call of both names.
        GameObject particleOnHit = Instantiate(ExplosiveBulletEffect, transform.position, transform.rotation);
        currentHealth = currentHealth - Damage;
        InvokeRepeating("StopExploding", 3, 1);
        Destroy(particleOnHit, 3);



    }

    public void StopExploding()
    {


        Exploding = false;

        // Cancelling by name removes all scheduled ExplosiveDamage calls, however many hits queued
        // them, and the next line removes the remaining StopExploding repeats.
        CancelInvoke("ExplosiveDamage");
        CancelInvoke("StopExploding");

    }

    // Shock Bullet Damage
    public void ShockDamage()
    {

        GameObject particleOnHit = Instantiate(ShockBulletEffect, transform.position, transform.rotation);
        currentHealth = currentHealth - Damage;
        InvokeRepeating("StopShocking", 3, 1);
        Destroy(particleOnHit, 3);



    }
    public void StopShocking()
    {


        Shocked = false;

        // Cancels every queued shock tick and every pending StopShocking call, so the zombie
        // returns to full speed on the next frame.
        CancelInvoke("ShockDamage");
        CancelInvoke("StopShocking");
    }

    // Freeze Bullet Damage
    public void FreezeDamage()
    {

        // Bosses get their own effect prefab, and damage and the stop schedule are the same in
        // both branches.
        if (ZombieType != "Boss")
        {
            GameObject particleOnHit = Instantiate(FreezeBulletEffect, transform.position, transform.rotation);

            currentHealth = currentHealth - Damage;
            InvokeRepeating("StopFreezing", 3, 1);
            Destroy(particleOnHit, 3);
        }
        if (ZombieType == "Boss")
        {
            GameObject particleOnHit = Instantiate(FreezeBulletEffectBoss, transform.position, transform.rotation);

            currentHealth = currentHealth - Damage;
            InvokeRepeating("StopFreezing", 3, 1);
            Destroy(particleOnHit, 3);
        }


    }
    public void StopFreezing()
    {


        // With Frozen cleared, Update resumes normal or shocked movement on the next frame.
        Frozen = false;

        CancelInvoke("FreezeDamage");
        CancelInvoke("StopFreezing");
    }


    // Fire Bullet Damage
    public void FireDamage()
    {

        GameObject particleOnHit = Instantiate(FireBulletEffect, transform.position, transform.rotation);


        currentHealth = currentHealth - Damage;
        // As with the other statuses, StopOnFire first fires 3 s after the first burn tick and
        // ends all burning.
        InvokeRepeating("StopOnFire", 3, 1);
        Destroy(particleOnHit, 3);


    }
    public void StopOnFire()
    {


        OnFire = false;

        CancelInvoke("FireDamage");
        CancelInvoke("StopOnFire");

    }

    /// <summary>
    /// Only colliders tagged Bullet count, and each new contact calls HitTarget once.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {



        if (collision.gameObject.tag == "Bullet")
        {
            HitTarget();
        }

    }

}
