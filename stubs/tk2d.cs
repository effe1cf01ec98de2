// Small replacement for the 2D Toolkit asset, written from this project's calls: the button's
// enabled flag, a sprite's id and a clipped sprite's clip rectangle. Nothing is drawn.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}

public class tk2dSprite : MonoBehaviour
{
    public int spriteId;
}

public class tk2dClippedSprite : MonoBehaviour
{
    public Rect ClipRect = new Rect(0, 0, 1, 1);
}
