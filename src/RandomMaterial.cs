using UnityEngine;

public class RandomMaterial : MonoBehaviour
{
    public Material[] mats;

    // Start is called before the first frame update
    void Start()
    {
        // Integer Range excludes the max; an empty array throws here.
        GetComponent<MeshRenderer>().material = mats[Random.Range(0, mats.Length)];
    }
}
