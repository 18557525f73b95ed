// A plain stand-in of the path-movement asset, not the asset: an opponent moves along its path while this is
// enabled; here nothing moves.
using UnityEngine;

public class hoMove : MonoBehaviour {
}
