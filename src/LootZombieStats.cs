using UnityEngine;

public class LootZombieStats : MonoBehaviour
{
	public float Health;
	public float currentHealth;
	public float speed;
	public string AmmoType;
	public float Damage;
	public GameObject DeathEffect;
	// Set by the first death, so that hits before the deferred Destroy drop no more supplies.
	bool Dead;


	// Use this for initialization
	void Start ()
	{
		GameObject LootSpawner = GameObject.Find ("LootZombieSpawnManager");
		LootZombieSpawner LootZombieSpawner = LootSpawner.GetComponent<LootZombieSpawner> ();
		// Inspector Health is the base value, scaled once by wave count: base 50 at loopCount 3
		// gives 150. A loopCount of 0 gives 0 health.
		Health = (Health * LootZombieSpawner.loopCount);
		currentHealth = Health;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Translate (Vector3.up * speed * Time.deltaTime);
		// An unmatched ammo string leaves Damage at its last value.
		AmmoType = PlayerPrefs.GetString ("AmmoType");
		
		if (PlayerPrefs.GetString ("AmmoType") == "Light") {
			
			Damage = PlayerPrefs.GetInt ("LightAmmoDamage");
			
		}
		if (PlayerPrefs.GetString ("AmmoType") == "Heavy") {
			
			Damage = PlayerPrefs.GetInt ("HeavyAmmoDamage");
			
		}	
		if (PlayerPrefs.GetString ("AmmoType") == "Explosive") {
			
			Damage = PlayerPrefs.GetInt ("ExplosiveAmmoDamage");
			
		}
		if (PlayerPrefs.GetString ("AmmoType") == "Shock") {
			
			Damage = PlayerPrefs.GetInt ("ShockAmmoDamage");
			
		}
		if (PlayerPrefs.GetString ("AmmoType") == "Freeze") {
			
			Damage = PlayerPrefs.GetInt ("FreezeAmmoDamage");
			
		}
		
		if (PlayerPrefs.GetString ("AmmoType") == "Fire") {
			
			Damage = PlayerPrefs.GetInt ("FireAmmoDamage");
			
		}

	}
	public void HitTarget ()
	{
		// Damage is applied before death is checked, so the hit that takes health to zero or below
		// kills.
		if (currentHealth > 0) {
			currentHealth = (currentHealth - Damage);
		}
		if (currentHealth <= 0 && !Dead) {
			Dead = true;
			GameObject PurchasingManagerObject = GameObject.Find ("PurchasingManager");
			PurchasingManager PurchaseManager = PurchasingManagerObject.GetComponent<PurchasingManager> ();
			PurchaseManager.SupplyDrop(); 
			GameObject death = Instantiate (DeathEffect, transform.position, transform.rotation); 
			Destroy (death, 2);
			Destroy (gameObject);
		}
		
	}
	
	void OnCollisionEnter (Collision collision)
	{               
		if (collision.gameObject.tag == "Bullet") {
			HitTarget ();			       
		}    
	
	}
}
