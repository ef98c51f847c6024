/*
 * Stand-in for the native video decoder plugin "VideoDecoder" (VideoDecoderPlugin.cs), built as
 * libVideoDecoder.so, which Mono loads from the program's folder.
 *
 * It decodes YUV4MPEG2 (.y4m) files: a header line "YUV4MPEG2 W<w> H<h> F<num>:<den> ..." then
 * frames, each a "FRAME..." line and planar 4:2:0 data: Y (w*h), U and V ((w/2)*(h/2) each).
 * Even width and height only. The file is read from offset for length bytes (length <= 0: to the
 * end). Frame n shows at time n/fps; the duration is frames/fps.
 *
 * Textures: Set?Texture keeps the pointer the C# passes (Texture2D.GetNativeTexturePtr(), a
 * buffer of width*height bytes, one byte per pixel). The decode calls read a frame into the
 * context; the render event function (GetRenderEventFunc, called with any event id, the game
 * uses 773) copies the current frame of every open context into its textures: Y into the Y
 * texture, U and V into the half-size ones. A context opened with isAlphaChannel gets an alpha
 * texture filled with 255 (fully opaque): the .y4m format here carries no alpha.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { NoError, CreateGraphicsDeviceFailed, OpenVideoFailed, WrongVideoWidth, WrongVideoHeight,
    DecodeVideoFrameFailed, InvalidVideoPath };

typedef struct Context
{
    FILE *file;
    int width, height, frameCount, frame;
    float fps;
    long *frameOffsets;
    unsigned char *planes;
    void *textures[4];
    struct Context *next;
} Context;

static Context *contexts;
static int lastError;

static void OnRenderEvent(int eventId)
{
    Context *c;
    for (c = contexts; c != NULL; c = c->next)
    {
        int ySize = c->width * c->height, uvSize = ySize / 4;
        if (c->frame < 0)
            continue;
        if (c->textures[0])
            memcpy(c->textures[0], c->planes, ySize);
        if (c->textures[1])
            memcpy(c->textures[1], c->planes + ySize, uvSize);
        if (c->textures[2])
            memcpy(c->textures[2], c->planes + ySize + uvSize, uvSize);
        if (c->textures[3])
            memset(c->textures[3], 255, ySize);
    }
}

void *GetRenderEventFunc(void)
{
    return (void *)OnRenderEvent;
}

void ResetVideoPluginSettings(void)
{
    lastError = NoError;
}

int GetLastPluginError(void)
{
    return lastError;
}

void *CreateVideoContext(const char *path, int isAlphaChannel, long long offset, long long length)
{
    char header[1024], *token;
    int num = 0, den = 1, ch;
    long end, frameSize;
    Context *c;
    FILE *file = fopen(path, "rb");

    lastError = NoError;
    if (file == NULL)
    {
        lastError = InvalidVideoPath;
        return NULL;
    }
    fseek(file, 0, SEEK_END);
    end = length > 0 ? offset + length : ftell(file);
    fseek(file, offset, SEEK_SET);
    c = calloc(1, sizeof(Context));
    if (fgets(header, sizeof(header), file) == NULL || strncmp(header, "YUV4MPEG2 ", 10) != 0)
    {
        free(c);
        fclose(file);
        lastError = OpenVideoFailed;
        return NULL;
    }
    for (token = strtok(header, " \n"); token != NULL; token = strtok(NULL, " \n"))
    {
        if (token[0] == 'W')
            c->width = atoi(token + 1);
        else if (token[0] == 'H')
            c->height = atoi(token + 1);
        else if (token[0] == 'F')
            sscanf(token + 1, "%d:%d", &num, &den);
    }
    c->fps = (float)num / den;
    frameSize = c->width * c->height * 3 / 2;

    /* Find where each frame's data starts: skip its "FRAME..." line, then the planes. */
    while (ftell(file) < end && fgetc(file) == 'F')
    {
        while ((ch = fgetc(file)) != '\n' && ch != EOF)
        {
        }
        if (ftell(file) + frameSize > end)
            break;
        c->frameOffsets = realloc(c->frameOffsets, (c->frameCount + 1) * sizeof(long));
        c->frameOffsets[c->frameCount++] = ftell(file);
        fseek(file, frameSize, SEEK_CUR);
    }

    c->file = file;
    c->frame = -1;
    c->planes = malloc(frameSize);
    c->next = contexts;
    contexts = c;
    return c;
}

void DestroyVideoContext(Context *c)
{
    Context **p;
    for (p = &contexts; *p != c; p = &(*p)->next)
    {
    }
    *p = c->next;
    fclose(c->file);
    free(c->frameOffsets);
    free(c->planes);
    free(c);
}

static int ReadFrame(Context *c, int frame)
{
    long frameSize = c->width * c->height * 3 / 2;
    if (frame < 0 || frame >= c->frameCount)
        return 0;
    if (frame == c->frame)
        return 1;
    fseek(c->file, c->frameOffsets[frame], SEEK_SET);
    if (fread(c->planes, 1, frameSize, c->file) != (size_t)frameSize)
    {
        lastError = DecodeVideoFrameFailed;
        return 0;
    }
    c->frame = frame;
    return 1;
}

int DecodeFrameAtTime(Context *c, float time)
{
    return ReadFrame(c, (int)(time * c->fps));
}

int DecodeFirstFrame(Context *c)
{
    return ReadFrame(c, 0);
}

int DecodeLastFrame(Context *c)
{
    return ReadFrame(c, c->frameCount - 1);
}

int GetVideoFrameWidth(Context *c)
{
    return c->width;
}

int GetVideoFrameHeight(Context *c)
{
    return c->height;
}

void SetYTexture(Context *c, void *texture)
{
    c->textures[0] = texture;
}

void SetUTexture(Context *c, void *texture)
{
    c->textures[1] = texture;
}

void SetVTexture(Context *c, void *texture)
{
    c->textures[2] = texture;
}

void SetATexture(Context *c, void *texture)
{
    c->textures[3] = texture;
}

float GetTimePosition(Context *c)
{
    return c->frame < 0 ? 0 : c->frame / c->fps;
}

float GetVideoDuration(Context *c)
{
    return c->frameCount / c->fps;
}
