using UnityEngine;
using System.Collections;

/// <summary>
/// Like NormalFire, but each Fire1 press calls Fire once and it spawns at "missileSpawnPoint".
/// </summary>
public class MissileFire : MonoBehaviour {
	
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
	
	public void Awake() {
		muzzleFlash.renderer.enabled = false;
		muzzleLight.light.enabled = false;
		bulletsLeft = bulletsPerClip;
		// grabbing this script's own component
		missileLauncher = GetComponentInChildren(typeof(MissileFire)) as MissileFire;
	}
	private MissileFire missileLauncher;
	
	public void Update () {
		// rotate a muzzle flare, thats why theres a black square in the flash animation
		muzzleFlash.transform.Rotate(0,0,15);
		
		if (typeof(MissileFire) != null) 
		{
			bulletGUI.guiText.text = missileLauncher.GetBulletsLeft().ToString();
		}
		
		// GetButtonDown fires on the press only; holding does not repeat.
		if(Input.GetButtonDown("Fire1") && (Time.timeScale == 1))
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
		// if there is more than one bullet between the last and this frame
		if (Time.time - fireRate > nextFireTime)
		{
			// Even for one press, a long gap queues one frame's worth of shots: deltaTime 0.25 at
			// fireRate 0.1 gives three missiles.
			nextFireTime = Time.time - Time.deltaTime;
		}
		
		// Keep firing until we used up the fire time);
		while (nextFireTime < Time.time && bulletsLeft != 0)
		{
			StartCoroutine(FireOneShot());
			nextFireTime += fireRate;
		}
	}
	
	public IEnumerator FireOneShot() 
	{
		
		// clone our bullet!
		Transform bullet = Instantiate(bulletPrefab, GameObject.Find("missileSpawnPoint").transform.position, Quaternion.identity) as Transform;
		
		// makes the bullet go forward no matter where the gun points it
		bullet.rigidbody.AddForce(this.transform.forward * bulletSpeed);
		
		// removes a single bullet from the clip		
		bulletsLeft--;
		
		// out of bullets?
		if (bulletsLeft == 0)
		{
			// automatically reload
			StartCoroutine(Reload());
		}
		
		// Flare
		muzzleFlash.renderer.enabled = true;
		muzzleLight.light.enabled = true;
		
		// wait 2hundredths of a second
		yield return new WaitForSeconds (0.02f);
		
		// Flare
		muzzleFlash.renderer.enabled = false;
		muzzleLight.light.enabled = false;
		
		//play sound
		GameObject.Find("MissileSound").audio.Play();
		
	}
	
	public IEnumerator Reload()
	{
		// Zero blocks Fire until the reload wait ends.
		bulletsLeft = 0;
		reloadSound.audio.Play();
		reloadSound.audio.pitch = 2;
		
		// start another frame but do nothing until reload so he cant shoot
		yield return new WaitForSeconds(reloadTime);
		
		// Refills to a full clip.
		bulletsLeft = bulletsPerClip;
	}
	
	public int GetBulletsLeft()
	{
		return bulletsLeft;
	}
	
	
}
