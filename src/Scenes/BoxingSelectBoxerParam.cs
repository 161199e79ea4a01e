/*
 * Parameter of the BoxingSelectBoxer scene: mode, career, both boxers, and each round's stats and
 * the referees' cards, which the final stats screen reads.
 */
using System.Collections.Generic;
using Jalrinor.Boxing.Model;
using Jalrinor.Excel.Json;

public class BoxingSelectBoxerParam : BoxingSceneParam
{
	public SceneType sceneType;
	public Career career;
	public BoxerInfo player1Info;
	public BoxerInfo player2Info;
	public List<RoundStats> roundStats;
	public List<Referee> referees;
}
