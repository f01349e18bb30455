using UnityEngine;
using System.Collections;

/// <summary>
/// Same held-button firing and clip logic as NormalFire, but it spawns at "laserSpawnPoint".
/// </summary>
public class LaserFire : MonoBehaviour {
	
	public Transform bulletPrefab;

	public float fireRate = .1f;
	public float reloadTime = 1.5f;
	
	public GameObject reloadSound;
	public GameObject bulletGUI;
	public int bulletsPerClip = 40;
	public GameObject muzzleFlash; // empty game object with a flare component
	public Light muzzleLight;
	public int bulletSpeed = 750;
	
	// * private things ** \\ 
	private int bulletsLeft;
	private float nextFireTime;
	private LaserFire laserGun;
	
	public void Awake() {
		// flare starts hidden
		muzzleFlash.renderer.enabled = false;
		muzzleLight.light.enabled = false;
		bulletsLeft = bulletsPerClip;
		laserGun = GetComponentInChildren(typeof(LaserFire)) as LaserFire;
	}
	
	public void Update () {
		// spin the flare a little every frame
		muzzleFlash.transform.Rotate(0,0,15);
		
		// The GUI text shows the count from the LaserFire found on this object or its children in
		// Awake.
		if (typeof(LaserFire) != null) 
		{
			bulletGUI.guiText.text = laserGun.GetBulletsLeft().ToString();
		}
		
		// Firing is allowed only while Time.timeScale is exactly 1.
		if(Input.GetButton("Fire1") && (Time.timeScale == 1))
		{
			Fire();
		}
		
		// A zero count means a reload is already running.
		if (Input.GetKeyDown("r") && bulletsLeft != 0)
		{
			StartCoroutine(Reload());	
		}
	}
	
	public void Fire() 
	{
		if (bulletsLeft == 0)
		{
			return;
		}
		// catch up if the last shot was too long ago
		if (Time.time - fireRate > nextFireTime)
		{
			// Only shots due within the last frame fire. At deltaTime 0.25 and fireRate 0.1 that
			// is three.
			nextFireTime = Time.time - Time.deltaTime;
		}
		
		// fire every shot that is due this frame
		while (nextFireTime < Time.time && bulletsLeft != 0)
		{
			StartCoroutine(FireOneShot());
			// The flare turns on per queued shot, and each FireOneShot turns it off after 0.02
			// seconds.
			muzzleFlash.renderer.enabled = true;
			muzzleLight.light.enabled = true;
			nextFireTime += fireRate;
		}
	}
	
	public IEnumerator FireOneShot() 
	{
		// spawn the laser at its spawn point
		Transform bullet = Instantiate(bulletPrefab, GameObject.Find("laserSpawnPoint").transform.position, Quaternion.identity) as Transform;
		
		// push it along the gun's forward direction
		bullet.rigidbody.AddForce(this.transform.forward * bulletSpeed);
		
		// The count drops when the shot spawns, so the firing loop in Fire sees it.
		bulletsLeft--;
		
		// empty clip reloads by itself
		if (bulletsLeft == 0)
		{
			StartCoroutine(Reload());
		}
		
		// keep the flare up for a moment
		yield return new WaitForSeconds (0.02f);
		
		muzzleFlash.renderer.enabled = false;
		muzzleLight.light.enabled = false;
	}
	
	public IEnumerator Reload()
	{
		// A zero count makes Fire return until reloadTime has passed.
		bulletsLeft = 0;
		reloadSound.audio.Play();
		reloadSound.audio.pitch = 2;
		
		// no shooting while reloading
		yield return new WaitForSeconds(reloadTime);
		
		// Refills to a full clip whatever was left before.
		bulletsLeft = bulletsPerClip;
	}
	
	public int GetBulletsLeft()
	{
		return bulletsLeft;
	}
	
}
