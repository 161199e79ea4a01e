/*
 * Counts watched rewarded videos of each kind, decides whether another may be shown and pays out
 * when one finishes. The bucks and coins kinds share the count stored under normal, so their
 * limits are checked against one common tally. ShowVideo plays the ad and registers Reward as the
 * callback. Reward pays the pending id once, credits coins, bucks or energy, raises the count and
 * posts this object as an event. VideoReady and VideoUnready post the same event so listeners can
 * refresh.
 */
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Res;
using Jalrinor.Excel.Json;

public class BoxingVideoAds : AbsVideoAds<BoxingVideoAds>, IEvent
{
    /// <summary>
    /// Max count that means no cap, as checked in IsKeyAvailable.
    /// </summary>
    public const int UNLIMIT = -1;
    public const string TYPE_NORMAL = "normal";
    public const string TYPE_ENERGY = "energy";
    public const string TYPE_BUCKS = "bucks";
    public const string TYPE_COINS = "coins";
    public const string ID_ENERGY = "Energy";
    public const string ID_COINS = "Coins";
    public const string ID_BUCKS = "Bucks";

    private static System.Collections.Generic.Dictionary<string, int> currentCount;
    private static System.Collections.Generic.Dictionary<string, int> maxCount;
    private static System.Collections.Generic.Dictionary<string, int> maxBeforehand;
    private static System.Collections.Generic.Dictionary<string, int> maxCADaily;
    private static System.Collections.Generic.Dictionary<string, int> maxCAOnce;

    /// <summary>
    /// Posting this object lets listeners re-read readiness and counts.
    /// </summary>
    public override void VideoReady()
    {
        base.VideoReady();
        EventManager.GetInstance().Post(this);
    }

    public override void VideoUnready()
    {
        base.VideoUnready();
        EventManager.GetInstance().Post(this);
    }

    public bool IsKeyAvailable(string key)
    {
        // A kind is available when its max is UNLIMIT or above its count so far. Energy, with max
        // 1, stops after one reward, and bucks, with max 3, stops once the shared normal count
        // reaches 3.
        if (GetMaxCount(key) > GetCurrentCount(key) || GetMaxCount(key) == UNLIMIT)
        {
            return true;
        }
        return false;
    }

    public override void ShowVideo(string id)
    {
        if (IsKeyAvailable(id))
        {
            // Plays the ad and registers the parameterless Reward as its completion callback, so
            // the payout goes to the pending id.
            Adunion4Unity.Instance.ShowVideoAd("21");
            AdVedioCallBack.Instance.SetCallback(Reward);
            base.ShowVideo(id);
        }
        else
        {
            // At the limit the pending id is cleared, so a late completion grants nothing. A Java
            // method on the current Android activity is then called, and any failure, such as
            // running off Android, is only logged.
            currentId = null;
            try
            {
                UnityEngine.AndroidJavaClass jc = new UnityEngine.AndroidJavaClass("com.unity3d.player.UnityPlayer");
                UnityEngine.AndroidJavaObject jo = jc.GetStatic<UnityEngine.AndroidJavaObject>("currentActivity");
                jo.Call("ToastVideo");
            }
            catch (System.Exception e)
            {
                Dev.Log.D(e);
            }
        }
    }

    public override int GetCurrentCount(string key)
    {
        // Bucks and coins read and write the normal counter, so a view of any of the three raises
        // the same tally.
        switch (key)
        {
            case TYPE_BUCKS:
            case TYPE_COINS:
                return base.GetCurrentCount(TYPE_NORMAL);
            default:
                return base.GetCurrentCount(key);
        }
    }

    public override void SetCurrentCount(string key, int count)
    {
        switch (key)
        {
            case TYPE_BUCKS:
            case TYPE_COINS:
                base.SetCurrentCount(TYPE_NORMAL, count);
                break;
            default:
                base.SetCurrentCount(key, count);
                break;
        }
    }

    public override int GetMaxCount(string key)
    {
        switch (key)
        {
            case TYPE_NORMAL:
                return UNLIMIT;
            case TYPE_ENERGY:
                return 1;
            case TYPE_BUCKS:
                return 3;
            case TYPE_COINS:
                return UNLIMIT;
            // Unknown keys get max 0, so they are available only if their count is below zero.
            default:
                return 0;
        }
    }

    /// <summary>
    /// Zeroing normal also zeroes bucks and coins, since they share that counter.
    /// </summary>
    public override void Reset()
    {
        SetCurrentCount(TYPE_NORMAL, 0);
        SetCurrentCount(TYPE_ENERGY, 0);
    }

    public void Reward()
    {
        // Clearing the pending id after the first payout means a second completion for the same
        // view grants nothing. That second call could come from both the platform handler and the
        // ad callback.
        if (!string.IsNullOrEmpty(currentId))
        {
            Reward(currentId);
            currentId = null;
        }
    }

    /// <summary>
    /// The reward is chosen before the count is raised. For normal, views at count 0, 1 and 2 each
    /// give 1 buck, and the view at count 3 gives 40 coins.
    /// </summary>
    public override void Reward(string key)
    {
        // Reward
        Remaining remaining = GetReward(key);
        // Energy?
        if (BoxingPref.GetInstance().energyCurrent + 1 >= BoxingPref.GetInstance().energyMax)
        {
            // When this reward brings energy to its max, the energy prompt is retired before the
            // increase.
            BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.Energy);
        }
        // Toast
        BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.VideoReward, remaining);
        // Increase
        switch (remaining.UID)
        {
            case ID_COINS:
                BoxingSqlite.GetInstance().IncreaseCoins(remaining.Count);
                break;
            case ID_BUCKS:
                BoxingSqlite.GetInstance().IncreaseBucks(remaining.Count);
                break;
            case ID_ENERGY:
                BoxingPref.GetInstance().energyCurrent++;
                break;
        }
        // Count
        SetCurrentCount(key, GetCurrentCount(key) + 1);
        // Posting after the count update lets listeners see the new tally.
        EventManager.GetInstance().Post(this);
    }

    /// <summary>
    /// 根据类型获取奖励
    /// </summary>
    /// <param name="key">类型</param>
    /// <returns></returns>
    public Remaining GetReward(string key)
    {
        // A key outside the four kinds leaves this null.
        Remaining remaining = null;
        switch (key)
        {
            case TYPE_NORMAL:
                // Reads the shared normal count before this view's increment.
                if (GetCurrentCount(TYPE_NORMAL) < 3)
                {
                    remaining = new Remaining();
                    remaining.UID = ID_BUCKS;
                    remaining.Count = 1;
                }
                else
                {
                    remaining = new Remaining();
                    remaining.UID = ID_COINS;
                    remaining.Count = 40;
                }
                break;
            case TYPE_ENERGY:
                remaining = new Remaining();
                remaining.UID = ID_ENERGY;
                remaining.Count = 1;
                break;
            case TYPE_BUCKS:
                remaining = new Remaining();
                remaining.UID = ID_BUCKS;
                remaining.Count = 1;
                break;
            case TYPE_COINS:
                remaining = new Remaining();
                remaining.UID = ID_COINS;
                remaining.Count = 40;
                break;
        }
        return remaining;
    }
}
