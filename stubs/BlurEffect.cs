// Stand-in for the engine's blur image effect: a component that is turned on and off; nothing is drawn.
using UnityEngine;

public class BlurEffect : MonoBehaviour { }
