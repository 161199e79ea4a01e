using Jalrinor.FSM;
using UnityEngine;

/// <summary>
/// Runs the fight: activates its states on their game events.
/// </summary>
public class GameManager : MonoBehaviour, IFSMManager
{
	public static Vector3 player1RestPosition;
	public static Vector3 player2RestPosition;
	public static Vector3 player2WaitingPosition;

	private static GameManager sInstance;

	public GameObject roundCamera;

	public static GameManager GetInstance()
	{
		return sInstance;
	}

	public BoxingGameInfo gameInfo
	{
		get { return BoxingGameInfo.GetInstance(); }
	}

	public BoxingPlayingSceneParam SceneParam
	{
		get { return BoxingSceneParam.Get(BoxingPlayingScene.NAME) as BoxingPlayingSceneParam; }
	}

	void Awake()
	{
		sInstance = this;
	}
}
