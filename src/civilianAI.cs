/*
 * Each frame sends the agent to the target; at zero remaining distance it stops and plays the idle
 * clip, otherwise it resumes and plays the run clip.
 */
using UnityEngine;

public class civilianAI : MonoBehaviour
{
    public Transform target;
    private NavMeshAgent navMeshAgent;
    public AnimationClip runAnim;
    public AnimationClip idleAnim;

    void Start()
    {
        navMeshAgent = GetComponent<NavMeshAgent>();
    }

    void Update()
    {
           
        navMeshAgent.destination = target.position;
        if (navMeshAgent.remainingDistance <= 0.0f)
        {
            navMeshAgent.Stop();
            GetComponent<Animation>().Play(idleAnim.name, PlayMode.StopAll);
        }
        else
        {
            navMeshAgent.Resume();
            GetComponent<Animation>().Play(runAnim.name, PlayMode.StopAll);
        }
    }
}
