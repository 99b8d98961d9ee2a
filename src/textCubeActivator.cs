using UnityEngine;

public class textCubeActivator : MonoBehaviour
{
    public GameObject vehicle;
    public GameObject othercube;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        vehicle = GameObject.FindGameObjectWithTag("Player");
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // Shows the other cube once the player enters; nothing here hides it again.
            othercube.SetActive(true);
        }
    }
}
