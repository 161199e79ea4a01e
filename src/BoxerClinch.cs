/*
 * Runs a clinch between two boxers. A Start event locks both boxers, parks the clincher facing the
 * other and plays the hug actions. Update replays the hold actions every second while the clinch
 * lasts. A stop or clinch-result event heals the pusher, shoves the other boxer back and restores
 * both one second later. Round over restores them at once. The pair is kept in the clincher and
 * clinched fields, which the delayed restore reads when it runs.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Components;
using Jalrinor.Events;

public class BoxerClinch : MonoBehaviour {

    /// <summary>
    /// Set by each Awake, so GetInstance returns the most recently awakened instance, or null
    /// before any Awake.
    /// </summary>
    private static BoxerClinch sBoxerClinch;

    public BoxerController clincher;
    public BoxerController clinched;

    public bool guide;

    /// <summary>
    /// True from StartClinch until StopClinch or RoundOver; it gates the periodic hold actions in
    /// Update.
    /// </summary>
    public bool started;

    /// <summary>
    /// Offset in the clinched boxer's local frame, 0.452 along its forward axis, where the clincher
    /// is placed.
    /// </summary>
    public static Vector3 CLINCH_OFFSET = new Vector3(0, 0, 0.452f);
    /// <summary>
    /// Pushback target in the pusher's local frame: 0.192 along local x and 1.228 forward.
    /// </summary>
    public static Vector3 PUSH_OFFSET = new Vector3(0.192f, 0, 1.228f);

    public static BoxerClinch GetInstance() {
        return sBoxerClinch;
    }

    void Awake() {
        sBoxerClinch = this;
    }

    void Start() {
        EventManager.GetInstance().Register<ClinchEvent>(OnClinch);
        EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
    }

    void OnDestroy() {
        EventManager.GetInstance().Unregister<ClinchEvent>(OnClinch);
        EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
    }

    private void OnGameEvent(GameEvent gameEvent) {
        switch (gameEvent.eventType) {
            case GameEvent.GameEventType.ClinchSuccess:
                // ClinchSuccess makes player1 the pusher and player2 the pushed; ClinchFailed
                // below reverses the roles.
                StopClinch(GameObjectPool.GetInstance().FindComponent<BoxerController>("player1"), GameObjectPool.GetInstance().FindComponent<BoxerController>("player2"));
                break;
            case GameEvent.GameEventType.ClinchFailed:
                StopClinch(GameObjectPool.GetInstance().FindComponent<BoxerController>("player2"), GameObjectPool.GetInstance().FindComponent<BoxerController>("player1"));
                break;
            case GameEvent.GameEventType.RoundOver:
                // Round over ends any clinch at once, without the pushback and one-second delay of
                // StopClinch.
                RoundOver(clinched, clincher);
                break;
        }
    }

    private void OnClinch(ClinchEvent clinchEvent) {
        switch (clinchEvent.eventType) {
            case ClinchEventType.Start:
                StartClinch(clinchEvent.source, clinchEvent.target);
                break;
            case ClinchEventType.Stop:
                StopClinch(clinchEvent.source, clinchEvent.target);
                break;
        }
    }

    /// <summary>
    /// Carries a clinch request. Post fills a new instance and hands it to the event manager, which
    /// delivers it to registered handlers such as OnClinch.
    /// </summary>
    public class ClinchEvent : IEvent {

        public BoxerController source;
        public BoxerController target;
        public ClinchEventType eventType;

        public static void Post(BoxerController source, BoxerController target, ClinchEventType eventType) {
            ClinchEvent clinchEvent = new ClinchEvent();
            clinchEvent.source = source;
            clinchEvent.target = target;
            clinchEvent.eventType = eventType;
            EventManager.GetInstance().Post<ClinchEvent>(clinchEvent);
        }
    }

    public enum ClinchEventType {
        Start,
        Stop
    }

    private void StartClinch(BoxerController clincher, BoxerController clinched) {
        started = true;
        this.clincher = clincher;
        this.clinched = clinched;
        BoxerAnimationHelper.DoAction(clincher.gameObject, BoxerUtils.Strategy.clinch_hug);
        BoxerAnimationHelper.DoAction(clinched.gameObject, BoxerUtils.Strategy.clinch_hugged);

        // On high system levels, child rigidbodies become kinematic, animation stops driving
        // physics and capsule colliders turn off, so collisions do not disturb the hug move. Low
        // levels skip this, and the restore paths skip it too.
        if (SysInfoManager.SysLevelHigh) {
            ComponentHelper.SetPropertyInChildren<Rigidbody>(clincher.gameObject, "isKinematic", true);
            ComponentHelper.SetPropertyInChildren<Rigidbody>(clinched.gameObject, "isKinematic", true);
            ComponentHelper.SetPropertyInChildren<Animation>(clincher.gameObject, "animatePhysics", false);
            ComponentHelper.SetPropertyInChildren<Animation>(clinched.gameObject, "animatePhysics", false);
            ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clincher.gameObject, "enabled", false);
            ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clinched.gameObject, "enabled", false);
        }
        
        // Controllers and movement are disabled for the clinch; the delayed step in StopClinch or
        // RoundOver turns movement back on.
        clincher.IsEnable = false;
        clinched.IsEnable = false;
        clincher.GetComponent<BoxerMovement>().isEnable = false;
        clinched.GetComponent<BoxerMovement>().isEnable = false;

        // CLINCH_OFFSET is turned by the clinched boxer's rotation. If that boxer stands at the
        // origin facing world +z, the clincher goes to (0, 0, 0.452).
        Vector3 localPos = clinched.transform.position + clinched.transform.rotation * CLINCH_OFFSET;

        // Adding 180 to the yaw turns the clincher to face the clinched boxer; for example, 30°
        // becomes 210°.
        Vector3 targetEulerAngle = clinched.transform.eulerAngles;
        targetEulerAngle.y += 180;

        AnimationMover mover = clincher.GetComponent<AnimationMover>();
        mover.Move(clincher.gameObject, localPos, clincher.animation.GetClip("clinch_hug"));
        mover.Rotate(clincher.gameObject, Quaternion.Euler(targetEulerAngle), clincher.animation.GetClip("clinch_hug"));
    }
    
    void StopClinch(BoxerController pusher, BoxerController pushed) {
        // Cleared at once so Update stops replaying hold actions during the pushback, while the
        // fields stay set until the delayed restore.
        started = false;
        // Heal is Health × ClinchHPRatio × ClinchDecay^clinchCount, with the count read from
        // player1 whichever boxer pushes. With Health 100, ratio 0.1, decay 0.5 and count 2, that
        // is 100 × 0.1 × 0.25 = 2.5.
        pusher.BoxerInfo.CurrentHealth += pusher.BoxerInfo.Health * GlobalHelper.ClinchHPRatio * Mathf.Pow(GlobalHelper.ClinchDecay, BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.clinchCount);

        AnimationMover mover = pushed.GetComponent<AnimationMover>();
       // The pushed boxer is sent to PUSH_OFFSET turned by the pusher's rotation and measured from
       // the pusher's position.
       mover.Move(pushed.gameObject, pusher.gameObject.transform.position + pusher.gameObject.transform.rotation * PUSH_OFFSET, pushed.animation.GetClip("clinch_pushedback"));

        BoxerAnimationHelper.DoAction(pusher.gameObject, BoxerUtils.Strategy.clinch_push);
        BoxerAnimationHelper.DoAction(pushed.gameObject, BoxerUtils.Strategy.clinch_pushedback);

        // After one second, the pair in the fields, not the pusher and pushed arguments, gets
        // physics and control back, and the fields are cleared. If RoundOver already cleared them,
        // the step does nothing.
        Handler.GetInstance().HandleDelay((Handler.Message message) => {
            if(clincher != null && clinched != null) {
                if (SysInfoManager.SysLevelHigh) {
                    ComponentHelper.SetPropertyInChildren<Rigidbody>(clincher.gameObject, "isKinematic", false);
                    ComponentHelper.SetPropertyInChildren<Rigidbody>(clinched.gameObject, "isKinematic", false);
                    ComponentHelper.SetPropertyInChildren<Animation>(clincher.gameObject, "animatePhysics", true);
                    ComponentHelper.SetPropertyInChildren<Animation>(clinched.gameObject, "animatePhysics", true);
                    ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clincher.gameObject, "enabled", true);
                    ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clinched.gameObject, "enabled", true);
                }
            
                clincher.IsEnable = true;
                clinched.IsEnable = true;
                clincher.GetComponent<BoxerMovement>().isEnable = true;
                clinched.GetComponent<BoxerMovement>().isEnable = true;
            
                clincher = null;
                clinched = null;
            }
        }, 1f);
    }
    
    void RoundOver(BoxerController pusher, BoxerController pushed) {
        started = false;
        // Restores at once, sets both boxers to idle and re-enables movement only; the
        // controllers' IsEnable is left as it is.
        if(clincher != null && clinched != null) {
            if (SysInfoManager.SysLevelHigh) {
                ComponentHelper.SetPropertyInChildren<Rigidbody>(clincher.gameObject, "isKinematic", false);
                ComponentHelper.SetPropertyInChildren<Rigidbody>(clinched.gameObject, "isKinematic", false);
                ComponentHelper.SetPropertyInChildren<Animation>(clincher.gameObject, "animatePhysics", true);
                ComponentHelper.SetPropertyInChildren<Animation>(clinched.gameObject, "animatePhysics", true);
                ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clincher.gameObject, "enabled", true);
                ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clinched.gameObject, "enabled", true);
            }
            
            BoxerAnimationHelper.DoAction(clincher.gameObject, BoxerUtils.Strategy.idle_stand);
            BoxerAnimationHelper.DoAction(clinched.gameObject, BoxerUtils.Strategy.idle_stand);
            
            clincher.GetComponent<BoxerMovement>().isEnable = true;
            clinched.GetComponent<BoxerMovement>().isEnable = true;
            
            clincher = null;
            clinched = null;
        }
    }

    private float lastTime;
    /// <summary>
    /// During an active clinch, replays hold and pinioned at most once per second. lastTime keeps
    /// the time of the previous replay, so a new clinch replays on its first frame if a second has
    /// passed since then.
    /// </summary>
    void Update() {
        if (clincher != null && clinched != null && started) {
            float time = Time.time;
            if (time - lastTime >= 1f) {
                lastTime = time;
                BoxerAnimationHelper.DoAction(clincher.gameObject, BoxerUtils.Strategy.clinch_hold);
                BoxerAnimationHelper.DoAction(clinched.gameObject, BoxerUtils.Strategy.clinch_pinioned);
            }
        }
    }

}
