/*
 * Each frame sphere-casts from the main camera along its view; the first hit tagged levelPickup
 * clears the level, plays the pickup sound if effects are on, sets a start flag on one named
 * level, hides the indicator and destroys this object.
 */
using UnityEngine;

public class levelpickups : MonoBehaviour
{
    public GameObject removeIndicator;
    public GameObject levelcntrl;

    private Transform myTransform;
    public AudioClip pickupSound;  
    void Start()
    {
        myTransform = transform;
    }
    void Update()
    {
        Ray ray = new Ray(Camera.main.transform.position, Camera.main.transform.forward);
        // Uses a sphere of radius 1 swept up to 1.5 units ahead.
        var hits = Physics.SphereCastAll(ray, 1f, 1.5f);
        for (var i = 0; i < hits.Length; i++)
        {
            if (hits[i].collider.gameObject.tag == "levelPickup")
            {
                    levelcntrl.GetComponent<LevelControl>().GameStatusChange(GameStatus.Clear);
                    if (pickupSound)
                    {
                        if (MyAudioSettings.soundEffects == 1)
                        GetComponent<AudioSource>().PlayOneShot(pickupSound, 10);
                    }
                    if (Application.loadedLevelName == "newlvl1")
                    {
                        PlayerPrefs.SetInt("isfirstTymStartGame", 1);
                    }
                removeIndicator.SetActive(false);
                Destroy(gameObject);
                // The break stops the loop after the first pickup, since this object is being
                // destroyed.
                break;
            }
        }
    }
}
