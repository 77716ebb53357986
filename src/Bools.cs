/*
 * While BOOlS is true, each frame logs and turns this object -10 degrees per second about Y.
 */
using UnityEngine;

public partial class Bools : MonoBehaviour
{
    void Update()
    {
        if (BOOlS == true)
        {
            Debug.Log ("s");
            gameObject.transform.Rotate(0, -10 * Time.deltaTime, 0);
        }
    }
}
