/*
 * Runs a timed sequence from Start: movement off with the "cat" clip at 0 s, spline movement with
 * the "dog" clip at 2 s, ball shown at 3 s, and movement off again at 10 s.
 */
using UnityEngine;
using SWS;

public class DogAnimation : MonoBehaviour
{
    public GameObject ball;

    private void Start()
    {
        // Invoke finds these methods by their name strings, so renaming a method breaks the
        // schedule without a compile error.
        Invoke("EndPoint", 0f);
        Invoke("StartPoint", 2f);
        Invoke("EnableBall", 3f);
        Invoke("EndPoint", 10f);
    }

    void StartPoint()
    {
        GetComponent<splineMove>().enabled = true;
        GetComponent<Animation>().CrossFade("dog");
    }

    void EnableBall()
    {
        ball.SetActive(true);
    }

    void EndPoint()
    {
        GetComponent<splineMove>().enabled = false;
        GetComponent<Animation>().CrossFade("cat");
    }

    void Update()
    {
        
    }
}
