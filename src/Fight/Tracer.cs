using UnityEngine;

/// <summary>
/// The fight camera's holder: follows the middle of the two boxers.
/// </summary>
public class Tracer : MonoBehaviour
{
	void Update()
	{
		BoxingGameInfo gameInfo = BoxingGameInfo.GetInstance();
		transform.position = (gameInfo.player1BoxerController.transform.position + gameInfo.player2BoxerController.transform.position) * 0.5f;
	}
}
