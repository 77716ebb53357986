/*
 * Declares the Bools switch that the host and the tests set.
 */
using UnityEngine;

public partial class Bools : MonoBehaviour
{
    public bool BOOlS;
}
