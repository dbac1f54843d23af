/*
 * On start, rolls a number from 1 to 100 and spawns at most one pickup prefab at its own position,
 * chosen by cumulative thresholds. After that it destroys itself once it is more than 60 units
 * below the player.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Spawner : MonoBehaviour
{
    public GameObject Player;
    public int GoldOds;
    public int FreezeOds;
    public int SmashOds;
    public int ShieldOds;
    public int HogOds;
    private int RandomNumber;
    private GameObject RandomObject;
    public GameObject gold;
    public GameObject freeze;
    public GameObject smash;
    public GameObject shield;
    public GameObject hog;

    public virtual void Start()
    {
        Player = GameObject.Find("Player");
        // Range with int arguments excludes the maximum, so the roll is 1 to 100.
        RandomNumber = UnityEngine.Random.Range(1, 101);
        // The Ods fields are cumulative upper bounds and must rise in order: with GoldOds 30 and
        // FreezeOds 45, a roll of 40 spawns freeze, and a roll above HogOds spawns nothing.
        if (RandomNumber > 0 && RandomNumber <= GoldOds)
        {
            RandomObject = (GameObject)Instantiate(gold, transform.position, transform.rotation);
        }
    
        if (RandomNumber > GoldOds && RandomNumber <= FreezeOds)
        {
            RandomObject = (GameObject)Instantiate(freeze, transform.position, transform.rotation);
        }
    
        if (RandomNumber > FreezeOds && RandomNumber <= SmashOds)
        {
            RandomObject = (GameObject)Instantiate(smash, transform.position, transform.rotation);
        }
    
        if (RandomNumber > SmashOds && RandomNumber <= ShieldOds)
        {
            RandomObject = (GameObject)Instantiate(shield, transform.position, transform.rotation);
        }
    
        if (RandomNumber > ShieldOds && RandomNumber <= HogOds)
        {
            RandomObject = (GameObject)Instantiate(hog, transform.position, transform.rotation);
        }
    
    }

    public virtual void Update()
    {
        // Destroying the spawner leaves the spawned pickup in place, because Instantiate did not
        // make it a child.
        if (!(transform.position.y >= Player.transform.position.y - 60))
        {
            Destroy(gameObject);
        }
    
    }

}
