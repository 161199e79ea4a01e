/*
 * Base for singleton video-ad managers. It asks the current Android activity, through Unity's Java
 * bridge, whether a video can be shown and to show one. It tracks a ready flag and the last
 * requested id, and keeps per-key counts in PlayerPrefs. Limits, reset and reward are left to
 * subclasses.
 */
using UnityEngine;

public abstract class AbsVideoAds<T> : Jalrinor.Cs.Singleton<T> where T : AbsVideoAds<T> {
    
    public string currentId;
    public bool isVideoReady;
    
    public virtual void VideoReady() {
        this.isVideoReady = true;
    }
    
    public virtual void VideoUnready() {
        this.isVideoReady = false;
    }
    
    public virtual void ShowVideo(string id) {
        try {
            // The id is stored before the Java call, so it stays set even when that call throws
            // and is only logged.
            this.currentId = id;
            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            obj_Activity.Call("ShowVideo");
        } catch(System.Exception e) {
            Dev.Log.D(e);
        }
    }
    
    public virtual bool CanShowVideo() {
        try {
            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            return obj_Activity.Call<bool>("CanShowVideo");
        } catch(System.Exception e) {
            Dev.Log.D(e);
        }
        // Reached only when the bridge call threw, so a failure reads as no video available.
        return false;
    }
    
    public abstract int GetMaxCount(string key);
    
    public virtual int GetCurrentCount(string key) {
        // PlayerPrefs.GetInt returns 0 for a key that was never set, so an unused key counts as
        // zero.
        return PlayerPrefs.GetInt(key);
    }
    
    public virtual void SetCurrentCount(string key, int count) {
        PlayerPrefs.SetInt(key, count);
    }
    
    public abstract void Reset();
    
    public abstract void Reward(string key);
}
