/*
 * Two seconds after Start, activates the assigned object and enables its BoxCollider, using Invoke
 * by method name.
 */
using UnityEngine;

public class GutterZombieColliderActivation : MonoBehaviour
{
    public GameObject GutterZombieCollider;
    void Start()
    {
        Invoke("colliderActv",2f);
    }
    void colliderActv(){
        GutterZombieCollider.SetActive(true);
        GutterZombieCollider.GetComponent<BoxCollider>().enabled = true;
    }
}
