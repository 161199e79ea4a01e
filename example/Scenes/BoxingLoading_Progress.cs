using UnityEngine;

public static partial class SceneTable
{
	// The loading label with its dots and the spinner.
	static void BoxingLoading_Progress()
	{
		Add<UILabel>("loadinglabel");
		Add<UILoadingDot>("loadinglabel");
		Add<UILoadingCircle>("loadingcircle", circle => circle.eulerSpeed = new Vector3(0, 0, -180));
	}
}
