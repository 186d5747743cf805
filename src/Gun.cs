using UnityEngine;

/// <summary>
/// The player's gun. PlayerContoller calls Shoot once per shot, in semi and in auto mode.
/// </summary>
public class Gun : MonoBehaviour
{
    public GameObject bullet;
    public float bulletSpeed = 20f;
    public float bulletLifeTime = 3f;

    /// <summary>
    /// Fires one bullet from the gun up the screen, towards the zombies. The bullet hurts a zombie
    /// through its tag "Bullet" in the zombie's OnCollisionEnter.
    /// </summary>
    public void Shoot()
    {
        GameObject shot = Instantiate(bullet, transform.position, transform.rotation);
        shot.GetComponent<Rigidbody>().velocity = Vector3.up * bulletSpeed;
        Destroy(shot, bulletLifeTime);
    }
}
