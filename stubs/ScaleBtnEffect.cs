// Plain stand-in for the level cards' button effect, which scales a pressed button in the engine:
// only its enabled flag is used.
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour
{
}
