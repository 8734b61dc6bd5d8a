/*
 * Runs an upgrade shop. When the player enters this trigger a pop-up shows, and pressing E opens
 * the upgrade menu and freezes time until ResumeGame closes it. Each public upgrade method checks
 * the player's nut count, spends the nuts and changes a stat on the bullet object or on player
 * components. It then refreshes the nut text on the object tagged UI.
 */
using UnityEngine;
using TMPro;

public class UpgradeScript : MonoBehaviour
{
    public GameObject player;
    public GameObject bullet;
    float boltNumberAux;
    [SerializeField]
    GameObject popUp;
    [SerializeField]
    GameObject upgradeMenu;
    bool inZone;
    public bool isPaused;
    PlayerInventory inventory;
    int nuts;
    TextMeshProUGUI NutText;
    public GameObject UI;
    // Start is called before the first frame update
    void Start()
    { 
        // Start needs an object tagged Player with a PlayerInventory and an object tagged UI with
        // a TextMeshProUGUI, or the later calls hit null references.
        player = GameObject.FindGameObjectWithTag("Player");
        inventory = player.GetComponent<PlayerInventory>();
        nuts = inventory.numberOfNuts;
        UI = GameObject.FindGameObjectWithTag("UI");
        NutText = UI.GetComponent<TextMeshProUGUI>();
    }

    // Update is called once per frame
    void Update()
    {
        if (inZone == true)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                PauseGame();
            }
        }
        // nuts only mirrors the inventory each frame; the upgrade methods read
        // inventory.numberOfNuts directly.
        nuts = inventory.numberOfNuts;
    }

    public void PauseGame()
    {
        upgradeMenu.SetActive(true);
        Time.timeScale = 0f;
        isPaused = true;
    }

    public void ResumeGame()
    {
        upgradeMenu.SetActive(false);
        Time.timeScale = 1f;
        isPaused = false;
    }

    public void IncreaseDamage()
    {
        if (inventory.numberOfNuts >= 5)
        {
            // For 5 nuts, raises bulletDamage by 1 on the BulletScript of the assigned bullet
            // object.
            var script = bullet.GetComponent<BulletScript>();
            script.bulletDamage++;
            inventory.numberOfNuts -= 5;
            NutText.text = inventory.numberOfNuts.ToString();
        }
        else
        {
            Debug.Log("no money");
            Debug.Log(boltNumberAux);
        }
    }

    public void FireRate()
    {
        Debug.Log(inventory.numberOfNuts);
        // Costs 50 nuts and shortens the interval by 0.05 each time; the purchase is refused once
        // timeBetweenFiring is 0.15 or less.
        if(inventory.numberOfNuts >= 50 && player.GetComponentInChildren<Shooting>().timeBetweenFiring > .15f)
        {
            player.GetComponentInChildren<Shooting>().timeBetweenFiring -= 0.05f;
            inventory.numberOfNuts -= 50;
            NutText.text = inventory.numberOfNuts.ToString();
        }
    }

    public void IncreaseHealth()
    {
        if(inventory.numberOfNuts >= 5)
        {
            // Raises only maxHealth by 1; the player's current health is left unchanged here.
            player.GetComponent<Health>().maxHealth++;
            inventory.numberOfNuts -= 5;
            NutText.text = inventory.numberOfNuts.ToString();
        }
    }

    public void ReduceDashCooldown()
    {
        if(inventory.numberOfNuts >= 50)
        {
            player.GetComponent<PlayerController>().dashCooldown -= .1f;
            inventory.numberOfNuts -= 50;
            NutText.text = inventory.numberOfNuts.ToString();
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Needs both a PlayerInventory and the Player tag; the out variable only serves to test
        // whether the component is present.
        if (other.gameObject.TryGetComponent(out PlayerInventory inventory))
        {
            if (other.CompareTag("Player"))
            {
                popUp.SetActive(true);
                inZone = true;
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.TryGetComponent(out PlayerInventory inventory))
        {
            if (other.CompareTag("Player"))
            {
                popUp.SetActive(false);
                inZone = false;
            }
        }
    }
}
