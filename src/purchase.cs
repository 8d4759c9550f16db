/*
 * Sells ammo and health for cash stored in PlayerPrefs under "GameCash". Start finds missing
 * weapon and player references by tag and refreshes the first cash label every second. Each
 * purchase rereads the stored cash, checks the price and the need, and writes the reduced balance
 * back; when cash is below the price, it opens the out-of-cash panel instead.
 */
using UnityEngine;
using UnityEngine.UI;
public class purchase : MonoBehaviour
{
    public GameObject outOfCash;
    public PlayerWeapons playerWeapons;
    public FPSPlayer fpsPlayer;
    public LevelControl levelControl;
    public Text[] cashText;
    int cash;
    int cashChange;
    int healthPrice = 2000;
    int bulletsPrice = 1800;
    void Start()
    {
        if (!playerWeapons)
        {
            playerWeapons = GameObject.FindGameObjectWithTag("gun").GetComponent<PlayerWeapons>();
        }
        if (!fpsPlayer)
        {
            fpsPlayer = GameObject.FindGameObjectWithTag("Player").GetComponent<FPSPlayer>();
        }
        InvokeRepeating("UpdateCash",0,1);
    }
    public void BuyBullets(){
        UpdateCash();
        // With enough cash but AmmoText.show false, nothing happens and no out-of-cash panel
        // opens.
        if(cash >= bulletsPrice && AmmoText.show){
            cash = cash - bulletsPrice;
            // Adds 16 rounds to the current weapon, weaponOrder at index childNum.
            playerWeapons.weaponOrder[playerWeapons.childNum].GetComponent<WeaponBehavior>().ammo += 16;
            PlayerPrefs.SetInt("GameCash",cash); 
            UpdateCash();
            cashChange = -bulletsPrice; 
            InvokeRepeating("cashChangeAnim",0,0.02f); 
        }else if(cash < bulletsPrice){
            OutOfCash();
        }
    }
    public void BuyHealth(){
        UpdateCash();
        // Refills only when hurt; for example, 2500 cash at full health buys nothing, while buying
        // when hurt leaves 500 stored.
        if(cash >= healthPrice && fpsPlayer.hitPoints < fpsPlayer.maximumHitPoints){
            cash = cash - healthPrice;
            fpsPlayer.hitPoints = fpsPlayer.maximumHitPoints;
            PlayerPrefs.SetInt("GameCash",cash); 
            UpdateCash();
            cashChange = -healthPrice; 
            InvokeRepeating("cashChangeAnim",0,0.02f); 
        }else if(cash < healthPrice){
            OutOfCash();
        }
    }
    public void UpdateCash(){
        // GetInt gives 0 when the key was never set.
        cash = PlayerPrefs.GetInt("GameCash");
        cashText[0].text = cash.ToString();
        PlayerPrefs.Save();
    }
    void cashChangeAnim(){
    } 
    void OutOfCash(){
        levelControl.GameStatusChange(GameStatus.Objective);
        outOfCash.SetActive(true);
    }
}
