using System.Collections.Generic;
using UnityEngine;

public class spawnObstacles : MonoBehaviour
{
    //configuracao do tamanho máximo e minimo (y) do obs gerado
    public float maxHeight;
    public float minHeight;
    //configuracao de tempo pra spawnar o obs
    public float rateSpawn;
    public int maxObstaculos;

    private float currentSpawnRate;

    //referencia do prefab
    public GameObject obstacles;

    //criacao de uma lsita pra guardar referencia ao spawnar o obs
    public List<GameObject> idantre;
    
    /// <summary>
    /// Pre-creates maxObstaculos inactive instances so spawning reuses objects instead of
    /// instantiating.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < maxObstaculos; i++)
        {
            GameObject obs = Instantiate(obstacles);
            idantre.Add(obs);
            obs.SetActive(false);
        }
        
    }

    void Update()
    {
       currentSpawnRate += Time.deltaTime;
        // Spawns once the accumulated time passes rateSpawn, discarding any overshoot when
        // resetting.
        if(currentSpawnRate > rateSpawn)
        {
            currentSpawnRate = 0;
            Spawn();
        }
    }

    void Spawn()
    {
        float height = Random.Range(minHeight, maxHeight);

        GameObject freeObstacle = null;
        
        // Finds the first inactive pooled object; if all are active, this spawn is skipped.
        for (int i = 0; i < maxObstaculos; i++)
        {
            if (idantre[i].activeSelf == false)
            {
                freeObstacle = idantre[i];
                break;
            }
        }

        if (freeObstacle != null)
        {
            // Places the obstacle at the spawner's x with a random height between minHeight and
            // maxHeight.
            freeObstacle.transform.position = new Vector3(transform.position.x, height);
            freeObstacle.SetActive(true);
        }

    }
    
}
