/*
 * Activates the boss and its pop-up once, when an object tagged Player that also has a Health
 * component enters this trigger. The pop-up is hidden again once the boss's Enemy component
 * reports dead.
 */
using UnityEngine;

public class SpawnBossScript : MonoBehaviour
{
    public GameObject boss;
    public bool inZone;
    bool spawned;
    [SerializeField]
    GameObject popUp;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(inZone == true && spawned == false){
            popUp.SetActive(true);
            boss.SetActive(true);
            spawned = true;
        }
        // This runs every frame, even before the spawn, so the boss object must always carry an
        // Enemy component.
        if(boss.GetComponent<Enemy>().dead == true){
            popUp.SetActive(false);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.TryGetComponent(out Health health))
        {
            if (other.CompareTag("Player"))
            {
                inZone = true;
            }
        }
    }
}
