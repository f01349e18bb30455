using UnityEngine;
using System.Collections;

/// <summary>
/// Fires rigidbody projectiles while Fire1 is held, at most one per fireRate seconds, from a clip
/// of bulletsPerClip rounds.
/// </summary>
public class NormalFire : MonoBehaviour {
	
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
		// The flare and light start hidden and are shown only for the brief flash in FireOneShot.
		muzzleFlash.renderer.enabled = false;
		muzzleLight.light.enabled = false;
		bulletsLeft = bulletsPerClip;
		// grabbing this script's own component
		machineGun = GetComponentInChildren(typeof(NormalFire)) as NormalFire;
	}
	private NormalFire machineGun;
	
	public void Update () {
		// rotate a muzzle flare, thats why theres a black square in the flash animation
		muzzleFlash.transform.Rotate(0,0,15);
		
		if (typeof(NormalFire) != null) 
		{
			bulletGUI.guiText.text = machineGun.GetBulletsLeft().ToString();
		}
		
		// Time.timeScale other than 1, for example paused at 0, blocks firing.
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
		// Zero also covers a running Reload, which zeroes the count until the wait ends.
		if (bulletsLeft == 0)
		{
			return;
		}
		// if there is more than one bullet between the last and this frame
		if (Time.time - fireRate > nextFireTime)
		{
			// After a long pause, backdate by one frame so only this frame's shots fire. With
			// deltaTime 0.25 and fireRate 0.1, shots are due at -0.25, -0.15 and -0.05 from now,
			// so three fire.
			nextFireTime = Time.time - Time.deltaTime;
		}
		
		// Keep firing until we used up the fire time);
		while (nextFireTime < Time.time && bulletsLeft != 0)
		{
			// FireOneShot takes the round off as the shot spawns, so this loop stops at an empty clip.
			StartCoroutine(FireOneShot());
			nextFireTime += fireRate;
		}
	}
	
	public IEnumerator FireOneShot() 
	{
		
		// clone our bullet!
		Transform bullet = Instantiate(bulletPrefab, GameObject.Find("spawnPoint").transform.position, Quaternion.identity) as Transform;
		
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
		
	}
	
	public IEnumerator Reload()
	{
		// Zeroing first makes Fire return until the new clip arrives.
		bulletsLeft = 0;
		reloadSound.audio.Play();
		reloadSound.audio.pitch = 2;
		
		// start another frame but do nothing until reload so he cant shoot
		yield return new WaitForSeconds(reloadTime);
		
		// A full clip replaces the count; leftover rounds do not carry over.
		bulletsLeft = bulletsPerClip;
	}
	
	public int GetBulletsLeft()
	{
		return bulletsLeft;
	}
	
}
