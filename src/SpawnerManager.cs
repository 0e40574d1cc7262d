/*
 * Each frame counts the timer down; once it drops below zero, it resets to a random 1 to 2 seconds
 * and spawns a hydrant or a coffee at its spawn point.
 */
using UnityEngine;

public class SpawnerManager : MonoBehaviour
{
    // Start is called before the first frame update

    public float timer = 1f;
    bool canCount = true;
    bool doOnce = false;

    public GameObject hydrant;
    public GameObject coffe;
    public Transform instPos;
    public Transform intPosCafe;

    public float chanceHydrant;

    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
        if (timer >= 0f && canCount == true)
        {
            timer -= Time.deltaTime;
        }
        else if(timer <= 0f && doOnce == false)
        {
            timer = Random.Range(1f, 2f);

            // A roll under chanceHydrant on 0 to 100 picks a hydrant, so 30 gives about 30%; 0
            // gives only coffee.
            if (Random.Range(0f, 100f) < chanceHydrant)
            {
                Instantiate(hydrant, instPos.position, Quaternion.identity);
            }
            else
            {
                Instantiate(coffe, intPosCafe.position, Quaternion.identity);
            }
            Debug.Log(Time.time);
        }
    }
}
