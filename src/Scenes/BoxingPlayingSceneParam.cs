/*
 * Parameter of the BoxingPlaying scene: mode, career, both boxers, ring, round count and round
 * time.
 */
using Jalrinor.Excel.Json;

public class BoxingPlayingSceneParam : BoxingSceneParam
{
	public SceneType sceneType;
	public Career career;
	public BoxerInfo player1Info;
	public BoxerInfo player2Info;
	public Scene scene;
	public int roundCount;
	public float roundTime;
}
