/*
 * Eases an Animator float parameter toward the counter's share of fullCounterValue. The first
 * DisplayDigitalValue call sets the level at once. Later calls only set a target, which Update
 * approaches at fillSpeed per second, and they start the sound if it is idle and the level still
 * has to change.
 */
using UnityEngine;

public class AnimatorFloatCounterDisplay : MonoBehaviour
{
    [SerializeField]
    Animator animator;

    [SerializeField]
    string parameterName;

    [SerializeField]
    AudioSourcePlayer audioSourcePlayer;

    float currentLevel;
    float requeredLevel;

	[SerializeField]
	float fillSpeed = 0.1f;

	[SerializeField]
	int fullCounterValue = 10;

    bool firstTime=true;

    void DisplayDigitalValue(int counter)
    {
        // Example: counter 5 with fullCounterValue 10 gives 0.5, and counter 15 clamps to 1.
        requeredLevel = Mathf.Clamp((float)counter / (float)fullCounterValue, 0, 1);
        // The first value is applied at once, so no fill animation or sound plays for the starting
        // state.
        if (firstTime)
        {
            firstTime = false;
            currentLevel = requeredLevel;
            animator.SetFloat(parameterName,currentLevel);
        }
        else if(audioSourcePlayer && !audioSourcePlayer.IsPlaying && currentLevel != requeredLevel)
        {
            audioSourcePlayer.Play();
        }
    }

	void Update()
	{
		if(currentLevel==requeredLevel)
			return; 
		// Only a rise is animated. A lower target is reached in one frame by the clamp below,
		// which also stops a rise from overshooting.
		if(currentLevel < requeredLevel)
			currentLevel += Time.deltaTime * fillSpeed;
		if(currentLevel > requeredLevel)
			currentLevel =  requeredLevel;
		animator.SetFloat(parameterName,currentLevel);
	}
}
