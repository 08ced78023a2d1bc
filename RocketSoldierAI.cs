/*
 * Drives one enemy soldier that walks toward the player and, once within range, stands still and
 * fires copies of a rocket on a timer. Each Update measures the distance from model to player.
 * Beyond attackDist, while shouldNotRun is unset, it turns and moves the model. Within range it
 * calls Attack, which aims the soldier and starts a repeating Anim call. Anim clones the child
 * named "Rocket", launches the clone, and has HideRocket remove one clone three seconds later. The
 * two static flags are shared by every instance.
 */
using System;
[Serializable()]
public class RocketSoldierAI : UnityEngine.MonoBehaviour
{
    public float attackDist = 5;
    /// <summary>
    /// Holds the walking speed from Start, so Update can restore localSpeed after Attack has set it
    /// to zero.
    /// </summary>
    private float tempspeed = 0;
    public float localSpeed = 9;
    public UnityEngine.AnimationClip moveAnim;
    public UnityEngine.AnimationClip attackAnim;
    public UnityEngine.AnimationClip dieAnim;
    public UnityEngine.AnimationClip IdleAnim;
    private UnityEngine.GameObject rocket;
    private UnityEngine.GameObject rocketObject;
    private UnityEngine.GameObject firedRocket;
    public UnityEngine.GameObject rocketPostion;
    public UnityEngine.AudioClip zombieFootStep;
    public UnityEngine.AudioClip zombieAttack1;
    public UnityEngine.AudioClip zombieAttack2;
    public UnityEngine.AudioClip HeliRocketFireSound;
    public UnityEngine.Transform target;
    public UnityEngine.Transform model;
    public UnityEngine.Transform player;
    public bool shouldNotRun = false;
    private bool isZombieHit = false;
    private bool isZombieRun = false;
    /// <summary>
    /// Static, so one value is shared by all soldiers; this class only ever clears it, each frame a
    /// soldier walks.
    /// </summary>
    [NonSerialized]
    public static bool isZombieHitPlayer = false;
    private bool isRocketInstantiate = false;
    private bool isRigidBodyAdd = false;
    /// <summary>
    /// Anim sets this true when a launched clone has a rigidbody, and false when Anim runs during
    /// the death clip.
    /// </summary>
    [NonSerialized]
    public static bool isRocketFire = false;
    private bool isAttackAnimationStart = false;
    public virtual void Start()
    {
        tempspeed = localSpeed;
        // The walk clip loops, while the attack and idle clips play once and then stop.
        model.animation[moveAnim.name].wrapMode = UnityEngine.WrapMode.Loop;
        model.animation[attackAnim.name].wrapMode = UnityEngine.WrapMode.Once;
        model.animation[IdleAnim.name].wrapMode = UnityEngine.WrapMode.Once;
        UnityEngine.Component[] components = UnityEngine.GameObject.Find("Marine_Troop_RocketGun").GetComponentsInChildren(typeof(UnityEngine.Transform));
        foreach (UnityEngine.Transform component in components)
        {
            if (component.gameObject.name == "Rocket")
            {
            }
        }
    }
    public virtual void Update()
    {
        // shouldNotRun becomes true on reaching range and nothing here clears it, so a soldier
        // never walks again once it has attacked.
        if (UnityEngine.Vector3.Distance(model.position, player.position) > attackDist && !shouldNotRun)
        {
            // While this clip plays, the walk clip is stopped and the soldier does not move that
            // frame.
            if (model.transform.animation.IsPlaying("MRG_Daying_squat"))
            {
                model.animation.Stop(moveAnim.name);
            }
            else
            {
                RocketSoldierAI.isZombieHitPlayer = false;
                // Slerp by deltaTime times 9: at 60 fps (deltaTime about 0.0167) each frame closes
                // about 15% of the remaining turn. The next line then keeps only the yaw, so the
                // model stays upright.
                model.rotation = UnityEngine.Quaternion.Slerp(model.rotation, UnityEngine.Quaternion.LookRotation(player.position - model.position), UnityEngine.Time.deltaTime * 9);
                model.eulerAngles = new UnityEngine.Vector3(0, model.eulerAngles.y, 0);
                // A local forward vector of length localSpeed, scaled by deltaTime, moves 9 units
                // per second with the default speed.
                UnityEngine.Vector3 forward = model.TransformDirection(0, 0, localSpeed);
                this.rigidbody.MovePosition(this.rigidbody.position + forward * UnityEngine.Time.deltaTime);
                model.animation.Play(moveAnim.name);
                UnityEngine.MonoBehaviour.print("runnning");
                // isZombieRun is never reset, so the footstep sound plays once per soldier, 0.1
                // seconds after it first walks.
                if (!isZombieRun)
                {
                    isZombieRun = true;
                    Invoke("ZombieRun", 0.10F);
                }
            }
        }
        // This check runs every frame in range, so Attack re-aims each frame, but the repeating
        // Anim call is started only once.
        if (UnityEngine.Vector3.Distance(model.position, player.position) <= attackDist)
        {
            target = UnityEngine.GameObject.Find("PlayerMobile").transform;
            UnityEngine.MonoBehaviour.print("attack");
            localSpeed = 0;
            Attack();
            shouldNotRun = true;
            UnityEngine.MonoBehaviour.print("after attack");
            this.rigidbody.useGravity = true;
        }
        else
        {
            // Out of range, the attack clip drops back to layer -1, below the walk clip.
            model.animation[attackAnim.name].layer = -1;
            localSpeed = tempspeed;
        }
    }
    public virtual void HideRocket()
    {
        // Destroys one object with the name Instantiate gives the copy made in Anim.
        UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Rocket(Clone)"));
    }
    public virtual void Attack()
    {
        UnityEngine.Vector3 tr = target.transform.position - transform.position;
        UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(tr * 2F);
        rotation.x = 0;
        rotation.z = 0;
        transform.rotation = rotation;
        if (!isAttackAnimationStart)
        {
            // Fires the first volley at once and then one every 10 seconds, for as long as the
            // object lives.
            InvokeRepeating("Anim", 0, 10);
            isAttackAnimationStart = true;
        }
    }
    public virtual void ZombieHitPlayer()
    {
        // The integer Range excludes its upper bound, so n is 0 or 1 and each attack sound has an
        // even chance.
        int n = UnityEngine.Random.Range(0, 2);
        if (n == 0)
        {
            audio.PlayOneShot(zombieAttack1, 2);
        }
        else
        {
            audio.PlayOneShot(zombieAttack2, 2);
        }
    }
    public virtual void ZombieRun()
    {
        audio.PlayOneShot(zombieFootStep, 5);
    }
    public virtual void Anim()
    {
        if (animation.IsPlaying(dieAnim.name))
        {
            RocketSoldierAI.isRocketFire = false;
        }
        else
        {
            UnityEngine.Component[] components = UnityEngine.GameObject.Find("Marine_Troop_RocketGun").GetComponentsInChildren(typeof(UnityEngine.Transform));
            foreach (UnityEngine.Transform component in components)
            {
                if (component.gameObject.name == "Rocket")
                {
                    component.gameObject.active = true;
                    // The Rigidbody and BoxCollider are added to the source rocket only on the
                    // first volley. Clones copy them from it.
                    if (!isRigidBodyAdd)
                    {
                        component.gameObject.AddComponent(typeof(UnityEngine.Rigidbody));
                        component.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
                        component.gameObject.tag = "Rocket";
                        component.rigidbody.mass = 2;
                        component.rigidbody.useGravity = false;
                        isRigidBodyAdd = true;
                    }
                    // Nothing here sets isRocketInstantiate, so this block runs on each Anim call.
                    if (!isRocketInstantiate)
                    {
                        UnityEngine.MonoBehaviour.print("Inside rocket instantiate");
                        rocketObject = component.gameObject;
                        rocketObject.transform.localScale = new UnityEngine.Vector3(0.50F, 0.40F, 0.30F);
                        firedRocket = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(rocketObject, rocketPostion.transform.position, rocketPostion.transform.rotation);
                        if (firedRocket.rigidbody)
                        {
                            RocketSoldierAI.isRocketFire = true;
                            // The force is in the soldier's local space: mostly forward (5000),
                            // partly up (1000) and slightly left (-10).
                            firedRocket.rigidbody.AddForce(transform.TransformDirection(new UnityEngine.Vector3(-10, 1000, 5000)));
                            if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
                            {
                                UnityEngine.AudioSource.PlayClipAtPoint(HeliRocketFireSound, transform.position);
                            }
                            model.animation.Stop(moveAnim.name);
                            // Putting the attack clip on layer 2 overrides the walk clip until
                            // Update lowers the layer again.
                            model.animation[attackAnim.name].layer = 2;
                            model.animation.Play(attackAnim.name);
                            RocketSoldierAI.isRocketFire = true;
                            Invoke("HideRocket", 3);
                        }
                        else
                        {
                            UnityEngine.Object.Destroy(firedRocket.gameObject);
                        }
                    }
                    // After cloning, the source rocket is moved 100 units along each local axis
                    // and stays active there.
                    component.gameObject.transform.localPosition = new UnityEngine.Vector3(100, 100.294334F, 100);
                }
            }
        }
    }
    public virtual void DeathCall()
    {
        // Deactivating the whole GameObject stops its Update calls.
        gameObject.SetActive(false);
    }
    public virtual void Main()
    {
    }
}
