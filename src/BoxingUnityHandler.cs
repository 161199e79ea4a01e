/*
 * Bridges native platform callbacks from the UnityHandler component on the same GameObject into
 * game code. Start subscribes eight handlers and OnDestroy removes the same eight. Video callbacks
 * go to the BoxingVideoAds singleton to grant rewards or update readiness. Purchase callbacks
 * credit coins or bucks from SQLite price rows. Lifecycle messages pause the match or gym, refresh
 * energy, dismiss the quit dialog or close the database.
 */
using Jalrinor.Sqlite;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.GameObjects;
using Jalrinor.Components;
using Jalrinor.Stores;
using Jalrinor.Assets;
using Jalrinor.Audios;
using Jalrinor.Events;

public class BoxingUnityHandler : SingletonScript<BoxingUnityHandler>
{
    /// <summary>
    /// 启动监听
    /// </summary>
    void Start()
    {
        // The UnityHandler must sit on this same GameObject, and Clear runs before the
        // subscriptions so it cannot drop them.
        UnityHandler unityHandler = gameObject.GetComponent<UnityHandler>();
        unityHandler.Clear();
        unityHandler.onHandle += Handle;
        unityHandler.onPurchaseSuccess += PurchaseSuccess;
        unityHandler.onVideoCompleted += VideoCompleted;
        unityHandler.onVideoStarted += VideoStarted;
        unityHandler.onVideoShow += VideoShow;
        unityHandler.onVideoHide += VideoHide;
        unityHandler.onVideoFetchCompleted += VideoFetchCompleted;
        unityHandler.onVideoFetchFailed += VideoFetchFailed;
    }

    void OnDestroy()
    {
        // Removing the same eight methods stops UnityHandler from invoking them after this
        // component is destroyed.
        UnityHandler unityHandler = gameObject.GetComponent<UnityHandler>();
        unityHandler.onHandle -= Handle;
        unityHandler.onPurchaseSuccess -= PurchaseSuccess;
        unityHandler.onVideoCompleted -= VideoCompleted;
        unityHandler.onVideoStarted -= VideoStarted;
        unityHandler.onVideoShow -= VideoShow;
        unityHandler.onVideoHide -= VideoHide;
        unityHandler.onVideoFetchCompleted -= VideoFetchCompleted;
        unityHandler.onVideoFetchFailed -= VideoFetchFailed;
    }

    public void VideoCompleted(string id)
    {
        // A finished video grants the reward for the id BoxingVideoAds has pending, and the id
        // passed in here is not used.
        BoxingVideoAds.GetInstance().Reward();
    }

    public void VideoStarted(string id)
    {
    }

    public void VideoShow(string id)
    {
    }

    public void VideoHide(string id)
    {
    }

    public void VideoFetchCompleted(string id)
    {
        // Readiness changes are forwarded so BoxingVideoAds can post its event and listeners can
        // refresh.
        BoxingVideoAds.GetInstance().VideoReady();
    }

    public void VideoFetchFailed(string id)
    {
        BoxingVideoAds.GetInstance().VideoUnready();
    }

    /// <summary>
    /// 处理消息
    /// </summary>
    public void Handle(UnityHandler.Message message)
    {
        // Messages other than these four are ignored.
        switch(message)
        {
            case UnityHandler.Message.Exit:
                // Exit closes the database directly, and Unity may also call OnApplicationQuit
                // itself when the app quits.
                OnApplicationQuit();
                break;
            case UnityHandler.Message.Pause:
                Pause();
                break;
            case UnityHandler.Message.Resume:
                Resume();
                break;
            case UnityHandler.Message.FullScreenClosed:
                FullScreenClosed();
                break;
        }
    }

    /// <summary>
    /// 支付结果
    /// </summary>
    /// <param name="id">商品ID</param>
    /// <returns>void</returns>
    public void PurchaseSuccess(int id)
    {
        // Only UnityException is swallowed, so any other exception, such as an index outside the
        // table rows, propagates to the caller.
        try
        {
            // Product ids 0 to 5 index the Coins rows directly, and higher ids index the Bucks
            // rows offset by 6, so id 7 reads Bucks row 1.
            if (id <= 5)
            {
                Coins coins = BoxingSqlite.GetInstance().SelectAll<Coins>()[id];
                BoxingSqlite.GetInstance().IncreaseCoins(coins.Count);
                SoundManager.GetInstance().PlayEffect("fx_coins");
                StoreEvent.Post(StoreEventType.COINS);

                FlurryLoggerUtils.GetInstance().Purchased("Coins", coins.Count, coins.PriceDollars.ToString());
            }
            else
            {
                Bucks bucks = BoxingSqlite.GetInstance().SelectAll<Bucks>()[id - 6];
                BoxingSqlite.GetInstance().IncreaseBucks(bucks.Count);
                SoundManager.GetInstance().PlayEffect("fx_bucks");
                StoreEvent.Post(StoreEventType.COINS);

                FlurryLoggerUtils.GetInstance().Purchased("Bucks", bucks.Count, bucks.PriceDollars.ToString());
            }
        }
        catch (UnityEngine.UnityException)
        {
        }
    }

    /// <summary>
    /// 恢复
    /// </summary>
    void Resume()
    {
        // Resuming posts an energy update so UI listeners recompute energy, which may have changed
        // while the app was in the background.
        BoxingUIHandler.EnergyEvent energyEvent = new BoxingUIHandler.EnergyEvent("update");
        EventManager.GetInstance().Post(energyEvent);
    }

    /// <summary>
    /// 暂停
    /// </summary>
    void Pause()
    {
        // The loaded scene name picks the pause path, either the match scene or the gym, and any
        // other scene does nothing.
        bool isPlaying = UnityEngine.Application.loadedLevelName.Equals("BoxingPlaying");
        bool isGym = UnityEngine.Application.loadedLevelName.Equals("BoxingGym");

        if (isPlaying)
        {
            Timer timer = GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame");

            if (timer != null)
            {
                // The match pauses only when the game timer is running, time is not already
                // stopped at scale zero, and the tutorialPlaying preference is set.
                if (timer.isRunning
                && UnityEngine.Time.timeScale != 0
                && BoxingPref.GetInstance().tutorialPlaying)
                {
                    // The pause event is posted before the PlayingPause command runs, so listeners
                    // hear of the pause first.
                    GameEvent.Post(GameEvent.GameEventType.GamePause);
                    SingletonScript<Commander>.GetInstance().Execute(new PlayingPause(true, true));
                }
            }
        }
        else if (isGym)
        {
            ExerciseAdapter exerciseAdapter = GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI");
            // In the gym the pause screen is shown only while an exercise is enabled.
            if (exerciseAdapter.gymExercise.Enable)
            {
                BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.GymPause);
                BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.GymPause);
            }
        }
    }

    void FullScreenClosed()
    {
        // Closing a full-screen view retires the quit-game dialog.
        BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.QuitGame);
    }

    void OnApplicationQuit()
    {
        Dev.Log.D("OnApplicationQuit");
        BoxingSqlite.GetInstance().CloseConnection();
    }
}
