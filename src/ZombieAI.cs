/*
 * Drives one enemy on a NavMeshAgent toward a target, switching among idle, chase and attack
 * states that set agent speed, stopping distance and animator floats. Update does nothing unless
 * time is running, the level is playing and the zombie is active, not dissolving and within
 * activationDistance. It then steers, picks a state from the agent's remaining path distance and,
 * while attacking, calls DamagePlayer, which lastAttackTime and AttackDelay throttle. Reset
 * restores the saved hit points and repeats GhostlyReappearance until the dissolve value reaches
 * 0.65, then reactivates the zombie. The static flags are shared by every instance.
 */
using UnityEngine;

[RequireComponent(typeof(NavMeshAgent))]
public class ZombieAI : MonoBehaviour
{
    public Transform target;
    public bool isCrawler;
    private Animator animator;

 
     
    private NavMeshAgent navMeshAgent;
    private CharacterDamage characterDamage;
     
     
     
     
     
    private bool chasing;
    private bool attacking;
    private bool wasChasing;
    /// <summary>
    /// Static, so every zombie shares it, and each zombie's Awake sets it back to false.
    /// </summary>
    public static bool iszombieattacking = false;
    private float stoppingDist;
    private float lastAttackTime;
    private Vector3 lastPos;
    private float dissolveAmount;
    private BoxCollider headCol;
    private CapsuleCollider bodyCol;
    private LevelControl levelControl;
    private float hitpoints;
    public bool amIActive = true;
    public float walkSpeed = 1f;
    public float activationDistance = 100f;
    public float attackForce = 10f;
    public float damage = 10f; 
    public AudioClip attackSound;
    public FPSPlayer fpsp;
    bool iscrawlerzombieattack;
    bool checkforcrawlattack;
    public bool isGroundLayingZombie;
       public bool iscivilianzombie;
    public bool isDeadBodyZombie;
    /// <summary>
    /// Static, so every zombie shares it; any civilian zombie sets it true once it passes Update's
    /// activation checks, and this class never clears it.
    /// </summary>
    public static bool iscivilianzombieAttackStart;
    public GameObject zombieSnd;
   
    /// <summary>
    /// Minimum seconds between damage ticks in DamagePlayer; Chase sets it to 1 and each tick that
    /// passes the throttle sets it to 1.5.
    /// </summary>
    float AttackDelay = 1f;
    public bool isGutterZombie;

    private void Awake()
    {
        iscrawlerzombieattack = false;
        checkforcrawlattack = false;
        iszombieattacking = false;
        if (target == null)
            target = GameObject.FindGameObjectWithTag("Player").transform;
        navMeshAgent = GetComponent<NavMeshAgent>();
        animator = GetComponent<Animator>();
        characterDamage = GetComponent<CharacterDamage>();
        // Keeps the starting hit points so Reset can restore them.
        hitpoints = characterDamage.hitPoints;
        // Keeps the agent's original stopping distance so Chase and Idle can restore it after
        // Attack adds 0.1.
        stoppingDist = navMeshAgent.stoppingDistance;
        lastPos = transform.position;
        dissolveAmount = 0.0f;
        // The first BoxCollider found on this object or its children becomes the head collider
        // that GhostlyReappearance re-enables.
        headCol = transform.GetComponentInChildren<BoxCollider>();
        bodyCol = transform.GetComponent<CapsuleCollider>();
        levelControl = GameObject.FindGameObjectWithTag("GameControls").GetComponent<LevelControl>();
    }

    private void Update()
    {
        // Skips all AI while time is nearly frozen, e.g. at a timeScale of 0.
        if (Time.timeScale > 0.1f)
        {
            if (levelControl.gameStatus == GameStatus.Playing ||
                levelControl.gameStatus == GameStatus.Resume)
            {
                if (amIActive && !characterDamage.IsDissolving() && Vector3.Distance(this.transform.position, target.transform.position) <= activationDistance)
                {
                    // Within 2 units, this freezes the player's rigidbody and disables its bob
                    // scripts, and no code in this class restores them.
                    if (Vector3.Distance(this.transform.position, target.transform.position) <= 2.0f)
                    {
                        fpsp.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                        fpsp.GetComponent<VerticalBob>().enabled = false;
                        fpsp.GetComponent<HorizontalBob>().enabled = false;
                    }
                    if(isGroundLayingZombie)
                    {
                        
                        this.GetComponent<Animator>().enabled = true;
                        this.GetComponent<NavMeshAgent>().enabled = true;

                    }

                    if(iscivilianzombie)
                    { 
                            iscivilianzombieAttackStart = true;
                    }

                    if (isGutterZombie)
                    {
                        animator.SetFloat("BorrowUp", 0.3f);
                        // This Invoke is queued again on every frame while the flag is set, until
                        // activeguuterzombie clears the flag and cancels the queued calls; until
                        // then no destination is set.
                        Invoke("activeguuterzombie", 3.0f);
                    }
                    else
                    {
                        navMeshAgent.destination = target.position;
                    }
                    // Turns toward the target at a rate of 9 times deltaTime per frame.
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), Time.deltaTime * 9.0f);
                    transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0); // To preserve upright orientation
                    // When the agent is within 0.3 of its destination, the frame ends here, so no
                    // state change or damage happens.
                    if (navMeshAgent.remainingDistance <= 0.3f || Vector3.Distance(transform.position, transform.position) > navMeshAgent.remainingDistance)
                    {
                        return;
                    }
                    // Uses the remaining path distance, which can exceed the straight-line
                    // distance checked above.
                    if (isInActivationRange())
                    {
                        // Runs once: it turns a lying body's rigidbody kinematic, with no gravity
                        // or collisions, so the agent can move it, then clears the flag.
                        if (isDeadBodyZombie == true)
                        { 
                            this.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                            this.GetComponent<Rigidbody>().useGravity = false;
                            this.GetComponent<Rigidbody>().detectCollisions = false;
                            this.GetComponent<Rigidbody>().isKinematic = true;
                            isDeadBodyZombie = false;

                        }
                        if (attacking)
                        {
                       
                                // The looping zombie sound stays on only while the zombie
                                // approaches, sound effects are enabled and the level is not
                                // cleared, failed or paused.
                                zombieSnd.SetActive(false);
                        }
                        else if (LevelControl.instance.gameStatus != GameStatus.Clear && LevelControl.instance.gameStatus != GameStatus.Failed
                            && LevelControl.instance.gameStatus != GameStatus.Pause)
                        {
                            if(MyAudioSettings.soundEffects == 1)
                            zombieSnd.SetActive(true);
                        }
                        else
                        {
                            zombieSnd.SetActive(false);
                        }
                        Vector3 forward = target.position - transform.position;
                        Debug.DrawRay(transform.position, forward, Color.green);
                        RaycastHit hit;
                        // The ray starts 0.5 above the feet, and any collider it hits allows the
                        // attack check.
                        if (Physics.Raycast(transform.position + new Vector3(0, 0.5f, 0), forward, out hit)
                            )
                        {
                           
                            if (!attacking && isInAttackRange())
                            {
                                // Stores the attack spot so a crawler can be held there while it
                                // attacks.
                                this.lastPos = this.transform.position;
                                Attack();
                                // Starting the timer here makes the first DamagePlayer call wait a
                                // full AttackDelay.
                                lastAttackTime = Time.time;
                            }
                        }
                        if (!chasing)
                        {
                            // With a stopping distance of 1.5, chasing restarts only beyond 2.5,
                            // so between 1.5 and 2.5 the current state holds.
                            if (CanChaseNow())
                            {
                                Chase();
                            }
                        }
                    }
                    else if (!float.IsInfinity(navMeshAgent.remainingDistance) && !wasChasing)
                    {
                        if (!wasChasing)
                        {
                            // Out of range with a finite path and no earlier chase, the zombie
                            // idles.
                            Idle();
                        }
                    }
                    else
                    {
                        if (wasChasing)
                        {
                            // Once it has chased, the zombie keeps chasing even out of range or
                            // when the path distance is infinite.
                            Chase();
                        }
                        else
                        {
                            navMeshAgent.ResetPath();
                            navMeshAgent.Stop();
                        }
                    }
                    if (attacking)
                    {
                        if (isCrawler)
                        {
                            // Holds a crawler at the spot where the attack began.
                            transform.position = lastPos;
                        }
                        DamagePlayer();
                    }
                }
                else if (characterDamage.IsDissolving())
                {
                    // A dissolving zombie halts its agent.
                    navMeshAgent.Stop();
                }
            }
        }
    }

    /// <summary>
    /// Ends the gutter rise by clearing the flag so Update starts setting the destination, lowering
    /// BorrowUp, cancelling queued calls and enabling the capsule collider.
    /// </summary>
    void activeguuterzombie()
    {
       if (isGutterZombie)
        {
            isGutterZombie = false;
            
        }

        animator.SetFloat("BorrowUp", 0.1f);
        CancelInvoke("activeguuterzombie");
        this.GetComponent<CapsuleCollider>().enabled = true;
       
    }
    /// <summary>
    /// The first call schedules enabledamageplayercrawl after 3.5 seconds, and checkforcrawlattack
    /// keeps it to one schedule; after the flag flips, each call goes to DamagePlayer.
    /// </summary>
    void crawlerzombieattack()
    {

        if (iscrawlerzombieattack == false)
        {
            if (checkforcrawlattack == false)
            {
                Invoke("enabledamageplayercrawl", 3.5f);
                checkforcrawlattack = true;
            }
        }
        else
        {
            DamagePlayer();
        }
    }

    void enabledamageplayercrawl()
    {
        iscrawlerzombieattack = true;
    }

    /// <summary>
    /// Has no effect while dissolving; the agent resumes only if the zombie was inactive, and
    /// crawlers return to normal animation speed.
    /// </summary>
    public void Activate()
    {
       
                if (!this.gameObject.GetComponent<CharacterDamage>().IsDissolving())
                {
                    if (!amIActive)
                    {
                        amIActive = true;
                        navMeshAgent.Resume();
                    }
                    if (isCrawler)
                    {
                        this.animator.speed = 1;
                    }
        }

    }

    /// <summary>
    /// Crawlers keep animating at 0.2 speed rather than freezing.
    /// </summary>
    public void Deactivate()
    {
        if (amIActive)
        {
            amIActive = false;
            navMeshAgent.Stop();
        }
            if (isCrawler)
        {
            this.animator.speed = 0.2f;
        }
    }

    /// <summary>
    /// remainingDistance is the path length, which the agent can report as infinity when it is
    /// unknown.
    /// </summary>
    private bool isInActivationRange()
    {
        return navMeshAgent.remainingDistance <= activationDistance;
    }
    private bool CanChaseNow()
    {
        return navMeshAgent.remainingDistance >= navMeshAgent.stoppingDistance + 1;
    }

    private bool isInAttackRange()
    {
        return navMeshAgent.remainingDistance <= navMeshAgent.stoppingDistance;
    }

    /// <summary>
    /// Restores hit points, shows the object, freezes the animator and starts GhostlyReappearance
    /// every 0.01 seconds.
    /// </summary>
    public void Reset()
    {
        this.GetComponent<CharacterDamage>().hitPoints = hitpoints;
        dissolveAmount = 0.0f;
        this.gameObject.SetActive(true);
        animator.speed = 0;
        InvokeRepeating("GhostlyReappearance", 0, 0.01f);
    }

    /// <summary>
    /// Each call applies the current value and then adds 0.1: calls apply 0, 0.1 and so on to 0.6,
    /// and the seventh call's increment to about 0.7 passes 0.65, so the value is clamped and the
    /// zombie is revived. Child 0 is skipped.
    /// </summary>
    private void GhostlyReappearance()
    {
        for (int i = 1; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).GetComponent<Renderer>())
            {
                transform.GetChild(i).GetComponent<Renderer>().material.SetFloat("_DissolvePower", dissolveAmount);
            }
        }
        this.GetComponent<CharacterDamage>().dissolveAmount = dissolveAmount;
        dissolveAmount += 0.1f;
        if (dissolveAmount >= 0.65f)
        {
            this.GetComponent<CharacterDamage>().dissolveAmount = 0.65f;
            for (int i = 1; i < transform.childCount; i++)
            {
                if (transform.GetChild(i).GetComponent<Renderer>())
                {
                    transform.GetChild(i).GetComponent<Renderer>().material.SetFloat("_DissolvePower", 0.65f);
                }
            }
            Activate();
            Idle();
            headCol.enabled = true;
            bodyCol.enabled = true;
            animator.speed = 1;
            CancelInvoke("GhostlyReappearance");
        }
    }

    /// <summary>
    /// The animator floats use 0.3 for the active motion and 0.1 for the inactive ones.
    /// </summary>
    public void Chase()
    {
        chasing = true;
        attacking = false;
        AttackDelay = 1.0f;
        wasChasing = true;
        navMeshAgent.speed = walkSpeed;
        navMeshAgent.stoppingDistance = stoppingDist;
        navMeshAgent.Resume();
        if (isCrawler)
        {
            animator.SetFloat("Crawl", 0.3f);
        }
        else
        {
            animator.SetFloat("Walk", 0.3f);
        }
        animator.SetFloat("Attack", 0.1f);
    }

    void Idle()
    {
        navMeshAgent.Stop();
        chasing = false;
        attacking = false;
        if (isCrawler)
        {
            animator.SetFloat("Crawl", 0.1f);
        }
        else
        {
            animator.SetFloat("Walk", 0.1f);
        }
        animator.SetFloat("Attack", 0.1f);
        navMeshAgent.stoppingDistance = stoppingDist;
        navMeshAgent.speed = 0;
    }

    /// <summary>
    /// The extra 0.1 of stopping distance is removed again by Chase or Idle.
    /// </summary>
    void Attack()
    {
        PlaySound.PlayEffect(GetComponent<AudioSource>(), attackSound);
        chasing = false;
        attacking = true;
        navMeshAgent.stoppingDistance = stoppingDist + 0.1f;
        if (isCrawler)
        {
            animator.SetFloat("Crawl", 0.1f);
        }
        else
        {
            animator.SetFloat("Walk", 0.1f);
        }
        animator.SetFloat("Attack", 0.3f);
        navMeshAgent.speed = 0;
        navMeshAgent.Stop();
    }

    /// <summary>
    /// Counts attacking as chasing.
    /// </summary>
    public bool isChasing()
    {
        return chasing || attacking;
    }

    public float distanceFromPlayer()
    {
        return navMeshAgent.remainingDistance;
    }

    void DamagePlayer()
    {
        // For example, with lastAttackTime 10 and AttackDelay 1.5, the next tick can come at 11.5
        // or later; the timer restarts even when no damage follows.
        if (Time.time - lastAttackTime < AttackDelay)
        {
            return;
        }
        lastAttackTime = Time.time;
        AttackDelay = 1.5f;
        if (attacking && amIActive && !characterDamage.IsDissolving())
        {
            Vector3 forward = target.position - transform.position;
            RaycastHit hit = new RaycastHit();
            Debug.DrawRay(transform.position + new Vector3(0, 0.5f, 0), forward, Color.red);
            if (Physics.Raycast(transform.position + new Vector3(0, 0.5f, 0), forward, out hit))
            {
                if (!isCrawler)
                { 
                    if (hit.collider.tag != "Zombies")
                    { 
                        print("hit.collider.tag: " + hit.collider.tag);
                    }
                    // Damage is a random float between damage - 5 and damage + 5, e.g. 5 to 15 for
                    // 10, broadcast to the hit object and its children.
                    hit.collider.gameObject.BroadcastMessage("ApplyDamage", Random.Range(damage + 5, damage - 5), SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    print("hit.collider.tag: " + hit.collider.tag);
                    // Crawlers damage the target's object whatever the ray hit.
                    target.GetComponent<Collider>().gameObject.BroadcastMessage("ApplyDamage", Random.Range(damage + 5, damage - 5), SendMessageOptions.DontRequireReceiver);
                }
            }
            PlaySound.PlayEffect(GetComponent<AudioSource>(), attackSound); // play attack sound
        }
    }
}
