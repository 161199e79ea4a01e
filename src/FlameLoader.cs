/*
 * On high system levels only, creates two flame effects from prefabs when the object wakes. Each
 * is parented to its given transform and anchored to the UI camera, with that parent as container,
 * then added to the shared object pool. On lower levels nothing is created.
 */
using UnityEngine;
using Jalrinor.GameObjects;
using Jalrinor.Res;

public class FlameLoader : MonoBehaviour
{
    public Transform flame01Parent;
    public Transform flame02Parent;
    public Camera uiCamera;
    
	// Use this for initialization
	void Awake ()
    {
        if (SysInfoManager.SysLevelHigh)
        {
            GameObject flame01 = ResManager.Instantiate<GameObject>("Prefabs/Scene/flame01");
            flame01.name = "flame01";
            flame01.transform.parent = flame01Parent;
            // Position and scale are set after parenting so they are local to the parent, with z
            // at -10 relative to it.
            flame01.transform.localPosition = new Vector3(0, 0, -10);
            flame01.transform.localScale = Vector3.one;

            UIAnchor flame01Anchor = flame01.GetComponent<UIAnchor>();
            flame01Anchor.uiCamera = uiCamera;
            flame01Anchor.container = flame01Parent.gameObject;

            // The flame is pooled under the fixed name set above.
            GameObjectPool.GetInstance().Add(flame01);

            GameObject flame02 = ResManager.Instantiate<GameObject>("Prefabs/Scene/flame02");
            flame02.name = "flame02";
            flame02.transform.parent = flame02Parent;
            flame02.transform.localPosition = new Vector3(0, 0, -10);
            flame02.transform.localScale = Vector3.one;

            UIAnchor flame02Anchor = flame02.GetComponent<UIAnchor>();
            flame02Anchor.uiCamera = uiCamera;
            flame02Anchor.container = flame02Parent.gameObject;

            GameObjectPool.GetInstance().Add(flame02);
        }
    }
}
