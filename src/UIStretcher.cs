/*
 * Configures the attached UIStretch in Both style. With Scale on, it derives relativeSize from a
 * design size (width by height on an origScreenWidth by origScreenHeight layout) and clears the
 * container. With Scale off, it passes the inspector relativeSize and container straight through.
 * Assigning Scale reapplies this setup.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.UI;
using Jalrinor.Components;

public class UIStretcher : MonoBehaviour {
	public enum ScaleType {
		Width,
		Height,
		Min,
		Both
	}

	public Camera uiCamera;
	private bool scale = true;
	public bool runOnlyOnce = false;
	
	public ScaleType scaleType = ScaleType.Min;
	public int origScreenWidth = 800;
	public int origScreenHeight = 480;

	public int width;
	public int height;

	public UIStretch uiStretch;

	public Vector2 relativeSize;
	public GameObject container = null;

	public bool Scale {
		get {
			return scale;
		}
		set {
			scale = value;
			Set();
		}
	}

	void Awake() {
		Set();

		if(runOnlyOnce) {
			this.enabled = false;
		}
	}
	
	void Set() {
		uiStretch = ComponentHelper.Get<UIStretch>(this.gameObject);
		
		uiStretch.uiCamera = uiCamera;
		uiStretch.style = UIStretch.Style.Both;
		uiStretch.runOnlyOnce = runOnlyOnce;
		
		if(scale) {
			uiStretch.relativeSize = GetRelativeSize();
			uiStretch.container = null;
		} else {
			uiStretch.relativeSize = relativeSize;
			uiStretch.container = container;
		}
	}

	/// <summary>
	/// Min becomes Width or Height on the first call, whichever ratio is smaller, and stays fixed
	/// afterwards. Example: on a 1024x480 screen with an 800x480 design, wpf is 1.28 and hpf is 1,
	/// so Height is chosen; for width 200 and height 100, x is 200*1/1024 ≈ 0.195 and y is 100/480
	/// ≈ 0.208.
	/// </summary>
	Vector2 GetRelativeSize() {
		float x = 0;
		float y = 0;
		float wpf = Screen.width * 1f / origScreenWidth; // width perfect
		float hpf = Screen.height * 1f / origScreenHeight; // height perfect

		if(scaleType == ScaleType.Min) {
			bool wfc = wpf < hpf;// width fit containner
			if(wfc) {
				scaleType = ScaleType.Width;
			} else {
				scaleType = ScaleType.Height;
			}
		}

		switch(scaleType) {
		case ScaleType.Width: 
			x = 1f * width / origScreenWidth;
			y = height * wpf / Screen.height;
			break;
		case ScaleType.Height: 
			x = width * hpf / Screen.width;
			y = 1f * height / origScreenHeight;
			break;
		case ScaleType.Both: 
		default:
			x = 1f * width / origScreenWidth;
			y = 1f * height / origScreenHeight;
			break;
		}

		return new Vector2(x, y);
	}
}
