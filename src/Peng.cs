using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Peng : MonoBehaviour
{
    private int type;

    private int color;

    // Use this for initialization
    void Start()
    {
        type = 1;
        color = 0;
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Nothing in this class calls it. It removes the whole GameObject, not just this component.
    /// </summary>
    void OnComplete()
    {
        Destroy(gameObject);
    }
}
