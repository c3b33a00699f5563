// Stand-in for a UI kit's text component: it holds the text that it would draw.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public string Text { get; set; }
}
