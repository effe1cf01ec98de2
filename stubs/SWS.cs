// Small replacement for the Simple Waypoint System asset, written from this project's calls: a
// splineMove walks while it is enabled and not paused. There is no path here, so nothing moves.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public bool paused;

        /// <summary>Stops the walk; for seconds, when more than 0, or until it is resumed.</summary>
        public void Pause(float seconds = 0f)
        {
            paused = true;
            if (seconds > 0f)
                Invoke("Resume", seconds);
        }

        public void Resume()
        {
            paused = false;
        }
    }
}
