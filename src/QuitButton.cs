/*
 * Provides a public method that closes the running application through Application.Quit.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour
{
	public void QuitGame()
	{
		Application.Quit();
	}
}
