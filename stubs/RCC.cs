// Plain stand-in for the Realistic Car Controller asset, which drives a car in the engine: only the
// camera distance and the input switch that this project sets.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public float TPSDistance = 6f;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl = true;
}
