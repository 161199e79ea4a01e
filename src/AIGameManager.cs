/*
 * Loads the player's boxer and then a random opponent, initializes each boxer from its loaded
 * info, and links the two controllers as each other's opponent.
 */
using UnityEngine;

public class AIGameManager : MonoBehaviour {

    public BoxerController player1;
    public BoxerController player2;

    // Use this for initialization
    void Awake()
    {
        // Run takes a function that produces a BoxerInfo and a callback that receives it. The
        // random opponent is requested only inside the first callback, so player2 is set up after
        // player1.
        Jalrinor.Cs.SingletonScript<YxThreadHandler>.GetInstance().Run(()=> {
            return BoxingSqlite.GetInstance().GetPlayerInfo();
        }, (BoxerInfo obj) => {
            player1.BoxerInfo = obj;
            player1.gameObject.GetComponent<InitializerBoxer>().boxerInfo = player1.BoxerInfo;
            player1.gameObject.GetComponent<InitializerBoxer>().Init();
            Jalrinor.Cs.SingletonScript<YxThreadHandler>.GetInstance().Run(() => {
                return BoxingSqlite.GetInstance().RandomBoxer();
            }, (BoxerInfo player2Info) => {
                player2.BoxerInfo = player2Info;
                player2.gameObject.GetComponent<InitializerBoxer>().boxerInfo = player2.BoxerInfo;
                player2.gameObject.GetComponent<InitializerBoxer>().Init();
            });
        });
        
        // These links are set when Awake runs, outside both callbacks.
        player1.Opponent = player2;
        player2.Opponent = player1;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
