/*
 * Switches shop panels and pauses or resumes the game. Each page method sets Time.timeScale to 0
 * and shows a panel, and ResumeGame sets it back to 1 and hides all five panels.
 */
using UnityEngine;

public class ShopManager : MonoBehaviour
{
    public GameObject WeaponUpgradesTab;  
    public GameObject AmmoUpgradesTab;
    public GameObject BuyAmmoTab;
    public GameObject AlreadyEnoughHealthTab;
    public GameObject UpgradeTab;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    public void ResumeGame()
    {
        // Closing restores normal time and hides every panel, including the full-health notice.
        Time.timeScale = 1f;
        WeaponUpgradesTab.SetActive(false);
        AmmoUpgradesTab.SetActive(false);
        BuyAmmoTab.SetActive(false);
        UpgradeTab.SetActive(false);
        AlreadyEnoughHealthTab.SetActive(false);
    }
    
    /// <summary>
    /// Opens the upgrade panel over the current state without hiding any other tab.
    /// </summary>
    public void UpgradePage()
    {
        Time.timeScale = 0f;
        UpgradeTab.SetActive(true);
    }

    /// <summary>
    /// The three page methods each show their own tab and hide the other two plus the health
    /// notice, leaving UpgradeTab as it is.
    /// </summary>
    public void WeaponUpgradesPage()
    {
        Time.timeScale = 0f;
        WeaponUpgradesTab.SetActive(true);
        AmmoUpgradesTab.SetActive(false);
        BuyAmmoTab.SetActive(false);
        AlreadyEnoughHealthTab.SetActive(false);
    }
    
    public void AmmoUpgradesPage()
    {
        Time.timeScale = 0f;
        WeaponUpgradesTab.SetActive(false);
        AmmoUpgradesTab.SetActive(true);
        BuyAmmoTab.SetActive(false);
        AlreadyEnoughHealthTab.SetActive(false);
    }

    public void BuyAmmoPage()
    {
        Time.timeScale = 0f;
        WeaponUpgradesTab.SetActive(false);
        AmmoUpgradesTab.SetActive(false);
        BuyAmmoTab.SetActive(true);
        AlreadyEnoughHealthTab.SetActive(false);
    }
}
