/* Stand-in for the Logitech LED SDK wrapper and the keyboard behind it. It exports only the
   functions that LedHelper imports, keeps what it is given and prints one line per call to
   standard error. Like the real SDK, every call but init fails (returns 0) before LogiLedInit
   and after LogiLedShutdown. */
#include <stdio.h>
#include <string.h>

#define BITMAP_SIZE (21 * 6 * 4)
#define MAX_KEYS 256

typedef struct
{
    int red, green, blue;
} Colour;

typedef struct
{
    const char *kind;
    int code;
    Colour colour, saved;
} Key;

static int s_Initialized;
static int s_TargetDevice;
static Colour s_Colour, s_SavedColour;
static unsigned char s_Frame[BITMAP_SIZE];
static Key s_Keys[MAX_KEYS];
static int s_KeyCount;
static char s_Effect[128] = "none";

static int Ready(const char *call)
{
    if (!s_Initialized)
        fprintf(stderr, "keyboard: %s refused, not initialized\n", call);
    return s_Initialized;
}

static Key *FindKey(const char *kind, int code)
{
    for (int i = 0; i < s_KeyCount; i++)
        if (s_Keys[i].code == code && strcmp(s_Keys[i].kind, kind) == 0)
            return &s_Keys[i];
    if (s_KeyCount == MAX_KEYS)
        return NULL;
    Key *key = &s_Keys[s_KeyCount++];
    key->kind = kind;
    key->code = code;
    key->colour = key->saved = s_Colour;
    return key;
}

static int SetKey(const char *kind, int code, int red, int green, int blue)
{
    Key *key;
    if (!Ready(kind) || !(key = FindKey(kind, code)))
        return 0;
    key->colour = (Colour){red, green, blue};
    fprintf(stderr, "keyboard: key %s %d colour %d %d %d\n", kind, code, red, green, blue);
    return 1;
}

int LogiLedInit(void)
{
    s_Initialized = 1;
    fprintf(stderr, "keyboard: init\n");
    return 1;
}

int LogiLedSetTargetDevice(int targetDevice)
{
    if (!Ready("setTargetDevice"))
        return 0;
    s_TargetDevice = targetDevice;
    fprintf(stderr, "keyboard: target device %d\n", s_TargetDevice);
    return 1;
}

int LogiLedGetSdkVersion(int *majorNum, int *minorNum, int *buildNum)
{
    if (!Ready("getSdkVersion"))
        return 0;
    *majorNum = 1;
    *minorNum = 0;
    *buildNum = 0;
    fprintf(stderr, "keyboard: sdk version %d.%d.%d\n", *majorNum, *minorNum, *buildNum);
    return 1;
}

int LogiLedSaveCurrentLighting(void)
{
    if (!Ready("saveCurrentLighting"))
        return 0;
    s_SavedColour = s_Colour;
    fprintf(stderr, "keyboard: saved colour %d %d %d\n", s_SavedColour.red, s_SavedColour.green, s_SavedColour.blue);
    return 1;
}

int LogiLedSetLighting(int redPercentage, int greenPercentage, int bluePercentage)
{
    if (!Ready("setLighting"))
        return 0;
    s_Colour = (Colour){redPercentage, greenPercentage, bluePercentage};
    fprintf(stderr, "keyboard: colour %d %d %d\n", s_Colour.red, s_Colour.green, s_Colour.blue);
    return 1;
}

int LogiLedRestoreLighting(void)
{
    if (!Ready("restoreLighting"))
        return 0;
    s_Colour = s_SavedColour;
    fprintf(stderr, "keyboard: restored colour %d %d %d\n", s_Colour.red, s_Colour.green, s_Colour.blue);
    return 1;
}

static int StartEffect(const char *call, const char *effect)
{
    if (!Ready(call))
        return 0;
    snprintf(s_Effect, sizeof s_Effect, "%s", effect);
    fprintf(stderr, "keyboard: effect %s\n", s_Effect);
    return 1;
}

int LogiLedFlashLighting(int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval)
{
    char effect[128];
    snprintf(effect, sizeof effect, "flash %d %d %d for %d ms every %d ms", redPercentage, greenPercentage, bluePercentage, milliSecondsDuration, milliSecondsInterval);
    return StartEffect("flashLighting", effect);
}

int LogiLedPulseLighting(int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval)
{
    char effect[128];
    snprintf(effect, sizeof effect, "pulse %d %d %d for %d ms every %d ms", redPercentage, greenPercentage, bluePercentage, milliSecondsDuration, milliSecondsInterval);
    return StartEffect("pulseLighting", effect);
}

int LogiLedStopEffects(void)
{
    return StartEffect("stopEffects", "none");
}

int LogiLedSetLightingFromBitmap(const unsigned char *bitmap)
{
    if (!Ready("setLightingFromBitmap"))
        return 0;
    memcpy(s_Frame, bitmap, BITMAP_SIZE);
    fprintf(stderr, "keyboard: frame of %d bytes, first key BGRA %d %d %d %d\n", BITMAP_SIZE, s_Frame[0], s_Frame[1], s_Frame[2], s_Frame[3]);
    return 1;
}

int LogiLedSetLightingForKeyWithScanCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage)
{
    return SetKey("scan", keyCode, redPercentage, greenPercentage, bluePercentage);
}

int LogiLedSetLightingForKeyWithHidCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage)
{
    return SetKey("hid", keyCode, redPercentage, greenPercentage, bluePercentage);
}

int LogiLedSetLightingForKeyWithQuartzCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage)
{
    return SetKey("quartz", keyCode, redPercentage, greenPercentage, bluePercentage);
}

int LogiLedSetLightingForKeyWithKeyName(int keyName, int redPercentage, int greenPercentage, int bluePercentage)
{
    return SetKey("name", keyName, redPercentage, greenPercentage, bluePercentage);
}

int LogiLedSaveLightingForKey(int keyName)
{
    Key *key;
    if (!Ready("saveLightingForKey") || !(key = FindKey("name", keyName)))
        return 0;
    key->saved = key->colour;
    fprintf(stderr, "keyboard: key name %d saved colour %d %d %d\n", keyName, key->saved.red, key->saved.green, key->saved.blue);
    return 1;
}

int LogiLedRestoreLightingForKey(int keyName)
{
    Key *key;
    if (!Ready("restoreLightingForKey") || !(key = FindKey("name", keyName)))
        return 0;
    key->colour = key->saved;
    fprintf(stderr, "keyboard: key name %d restored colour %d %d %d\n", keyName, key->colour.red, key->colour.green, key->colour.blue);
    return 1;
}

int LogiLedFlashSingleKey(int keyName, int redPercentage, int greenPercentage, int bluePercentage, int msDuration, int msInterval)
{
    char effect[128];
    snprintf(effect, sizeof effect, "key name %d flash %d %d %d for %d ms every %d ms", keyName, redPercentage, greenPercentage, bluePercentage, msDuration, msInterval);
    return StartEffect("flashSingleKey", effect);
}

int LogiLedPulseSingleKey(int keyName, int startRedPercentage, int startGreenPercentage, int startBluePercentage, int finishRedPercentage, int finishGreenPercentage, int finishBluePercentage, int msDuration, int isInfinite)
{
    char effect[128];
    snprintf(effect, sizeof effect, "key name %d pulse %d %d %d to %d %d %d for %d ms%s", keyName, startRedPercentage, startGreenPercentage, startBluePercentage, finishRedPercentage, finishGreenPercentage, finishBluePercentage, msDuration, isInfinite ? ", endless" : "");
    return StartEffect("pulseSingleKey", effect);
}

int LogiLedStopEffectsOnKey(int keyName)
{
    char effect[128];
    snprintf(effect, sizeof effect, "key name %d stopped", keyName);
    return StartEffect("stopEffectsOnKey", effect);
}

void LogiLedShutdown(void)
{
    s_Initialized = 0;
    fprintf(stderr, "keyboard: shutdown\n");
}
