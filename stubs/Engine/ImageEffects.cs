// Stand-in for the Unity image effects the game puts on its cameras (MotionBlur, GlowEffect):
// plain components that can be enabled and disabled; nothing is rendered.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
}

public class GlowEffect : MonoBehaviour
{
}
