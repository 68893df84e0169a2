using UnityEngine;

/// <summary>
/// Kill counter: each Enemy adds one to theSScore when it dies.
/// </summary>
public class GH : MonoBehaviour
{
	public int theSScore;
}
