/*
 * Each frame, moves the credits object from startPosition by speed per second, and jumps it to
 * restartPosition once it has moved far enough.
 */
using UnityEngine;

public class CreditsScroller : MonoBehaviour
{
    [SerializeField] Credits creditsBuilder;
    [SerializeField] Vector3 startPosition;
    [SerializeField] Vector3 restartPosition;
    [SerializeField] float restartAdditionalLength;
    [SerializeField] Vector3 speed = Vector3.one;

    void Start()
    {
        creditsBuilder.transform.localPosition = startPosition;
    }

    void Update()
    {
        Vector3 position = creditsBuilder.transform.localPosition;
        position += speed * Time.deltaTime;
        // Only lengths are compared, not directions: with a LastPosition length of 500 and
        // restartAdditionalLength of 50, the restart happens beyond 550 from the origin.
        if (position.magnitude > creditsBuilder.LastPosition.magnitude + restartAdditionalLength) position = restartPosition;
        creditsBuilder.transform.localPosition = position;
    }
}
