/*
 * Animates the hardware cursor by looping through sprite frames at a fixed rate. Awake copies each
 * sprite into its own texture once, because Cursor.SetCursor takes a whole texture. Update
 * advances a looping clock and sets the matching frame, and disabling restores the default cursor.
 */
using System.Collections.Generic;
using UnityEngine;

public class CustomCursorAnimator : MonoBehaviour
{
    [SerializeField]
    Vector2 hotSpot;
    [SerializeField]
    CursorMode cursorMode;
    [SerializeField]
    int fps = 24; // Frames per second

    [SerializeField]
    Sprite[] frames;
    float animTimeLength; // For one loop
    float currentAnimTime; // For one loop

    List<Texture2D> textures;

    void Awake()
    {
        // Example: 12 frames at 24 fps loop every 0.5 s.
        animTimeLength = (float)frames.Length / fps; // Duration of one animation loop

        textures = new List<Texture2D>(frames.Length);
        for (int i = 0; i < frames.Length; i++)
        {
            textures.Add(textureFromSprite(frames[i]));
        }
    }

    public Texture2D textureFromSprite(Sprite sprite)
    {

        Rect r = sprite.textureRect;
        var cropTexture = new Texture2D(
            Mathf.RoundToInt(sprite.rect.width), Mathf.RoundToInt(sprite.rect.height));
        var pixels = new Color32[cropTexture.width * cropTexture.height];
        // A new Color32 array is all zeros, which clears the texture to transparent so the areas
        // trimmed from the packed sprite stay empty.
        cropTexture.SetPixels32(pixels);

        Color[] pix = sprite.texture.GetPixels(Mathf.RoundToInt(r.x),
                    Mathf.RoundToInt(r.y),
                    Mathf.RoundToInt(r.width),
                    Mathf.RoundToInt(r.height));

        // Pixels are placed at the trim offset, which restores the sprite's full rect layout;
        // reading them needs a readable source texture.
        cropTexture.SetPixels(
            Mathf.RoundToInt(sprite.textureRectOffset.x),
            Mathf.RoundToInt(sprite.textureRectOffset.y),
            Mathf.RoundToInt(r.width),
            Mathf.RoundToInt(r.height),  pix);

        cropTexture.Apply();

 

        return cropTexture;
    }

    private void OnEnable()
    {
        currentAnimTime = 0f;
    }

    private void OnDisable()
    {
        Cursor.SetCursor(null, hotSpot, cursorMode);
    }

    void Update()
    {
        currentAnimTime += Time.deltaTime; 

        // One anim may last more than one Update() call.
        while (currentAnimTime >= animTimeLength)
            currentAnimTime -= animTimeLength; // For loop purpose

        // Example: with 12 frames and a 0.5 s loop, time 0.3 gives (int)(0.6 * 12) = 7.
        int index = (int)(currentAnimTime / animTimeLength * frames.Length); // get current key frame index

        Cursor.SetCursor(textures[index], hotSpot, cursorMode);
    }
}
