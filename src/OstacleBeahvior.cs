using UnityEngine;

public class OstacleBeahvior : MonoBehaviour
{
    public float speed;
    public GameObject idantre;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += new Vector3(speed, 0f, 0f) *  Time.deltaTime;
        
        // Deactivates the assigned object once this one passes x = -2, returning it to the pool.
        if (transform.position.x < -2f)
        {
            idantre.SetActive(false); 
        }
    }
}
