using UnityEngine;

/// <summary>
/// No behaviour; attaching it changes nothing while running.
/// </summary>
public class showlevelLoadtext : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
