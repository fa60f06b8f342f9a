/* Stand-in for the Logitech Arx Control SDK wrapper and the phone that shows Arx applets. It
   exports only the functions that ArxHelper imports, keeps what it is given and prints one line
   per call to standard error. Right after a successful init the phone announces itself through
   the callback: an Android phone of normal size arrives, then takes focus in landscape.
   Strings arrive as UTF-16, as the SDK takes wide strings.
   Error codes that LogiArxGetLastError gives, for the last failed call: */
#define ARX_STUB_ERROR_NONE 0
#define ARX_STUB_ERROR_NOT_INITIALIZED 1
#define ARX_STUB_ERROR_NULL_PARAMETER 2
#define ARX_STUB_ERROR_FILE_NOT_FOUND 3

#include <stdint.h>
#include <stdio.h>
#include <sys/stat.h>

#define EVENT_FOCUS_ACTIVE 0x01
#define EVENT_MOBILEDEVICE_ARRIVAL 0x08
#define ORIENTATION_LANDSCAPE 0x10
#define DEVICETYPE_ANDROID_NORMAL 4

typedef void (*logiArxCB)(int eventType, int eventValue, const uint16_t *eventArg, void *context);

typedef struct
{
    logiArxCB arxCallBack;
    void *arxContext;
} logiArxCbContext;

static int s_Initialized;
static int s_LastError;
static logiArxCbContext s_Callback;
static char s_Index[512];
static int s_FileCount;

/* Writes a UTF-16 string as UTF-8 into a buffer of its own, one of a few in turn, so that one
   printf can show several strings; NULL shows as "(null)". */
static const char *Utf8(const uint16_t *text)
{
    static char buffers[4][1024];
    static int next;
    char *out = buffers[next++ % 4];
    size_t n = 0;
    if (!text)
        return "(null)";
    for (; *text && n + 4 < sizeof buffers[0]; text++)
    {
        uint32_t c = *text;
        if (c >= 0xD800 && c < 0xDC00 && text[1] >= 0xDC00 && text[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++text - 0xDC00);
        if (c < 0x80)
            out[n++] = (char)c;
        else if (c < 0x800)
        {
            out[n++] = (char)(0xC0 | c >> 6);
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            out[n++] = (char)(0xE0 | c >> 12);
            out[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            out[n++] = (char)(0xF0 | c >> 18);
            out[n++] = (char)(0x80 | (c >> 12 & 0x3F));
            out[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
    return out;
}

static int Fail(const char *call, int error)
{
    s_LastError = error;
    fprintf(stderr, "arx: %s failed with error %d\n", call, error);
    return 0;
}

/* 1 when the call may go on; else records why not. */
static int Ready(const char *call, const void *required)
{
    if (!s_Initialized)
        return Fail(call, ARX_STUB_ERROR_NOT_INITIALIZED);
    if (!required)
        return Fail(call, ARX_STUB_ERROR_NULL_PARAMETER);
    return 1;
}

static int Init(const uint16_t *identifier, const uint16_t *friendlyName, const logiArxCbContext *callback, int iconBytes)
{
    static const uint16_t noArgument[] = {0};
    if (!identifier || !friendlyName || !callback)
        return Fail("init", ARX_STUB_ERROR_NULL_PARAMETER);
    s_Callback = *callback;
    s_Initialized = 1;
    s_FileCount = 0;
    s_Index[0] = 0;
    fprintf(stderr, "arx: init %s \"%s\", icon of %d bytes\n", Utf8(identifier), Utf8(friendlyName), iconBytes);
    if (s_Callback.arxCallBack)
    {
        s_Callback.arxCallBack(EVENT_MOBILEDEVICE_ARRIVAL, DEVICETYPE_ANDROID_NORMAL, noArgument, s_Callback.arxContext);
        s_Callback.arxCallBack(EVENT_FOCUS_ACTIVE, ORIENTATION_LANDSCAPE, noArgument, s_Callback.arxContext);
    }
    return 1;
}

int LogiArxInit(const uint16_t *identifier, const uint16_t *friendlyName, const logiArxCbContext *callback)
{
    return Init(identifier, friendlyName, callback, 0);
}

int LogiArxInitWithIcon(const uint16_t *identifier, const uint16_t *friendlyName, const logiArxCbContext *callback, const unsigned char *iconBitmap)
{
    if (!iconBitmap)
        return Fail("initWithIcon", ARX_STUB_ERROR_NULL_PARAMETER);
    return Init(identifier, friendlyName, callback, 144 * 144 * 4);
}

int LogiArxAddFileAs(const uint16_t *filePath, const uint16_t *fileName, const uint16_t *mimeType)
{
    struct stat info;
    if (!Ready("addFileAs", filePath) || !Ready("addFileAs", fileName))
        return 0;
    if (stat(Utf8(filePath), &info) != 0)
        return Fail("addFileAs", ARX_STUB_ERROR_FILE_NOT_FOUND);
    s_FileCount++;
    fprintf(stderr, "arx: file %s from %s, %ld bytes, mime \"%s\"\n", Utf8(fileName), Utf8(filePath), (long)info.st_size, Utf8(mimeType));
    return 1;
}

int LogiArxAddContentAs(const void *content, int size, const uint16_t *fileName, const uint16_t *mimeType)
{
    if (!Ready("addContentAs", content) || !Ready("addContentAs", fileName))
        return 0;
    s_FileCount++;
    fprintf(stderr, "arx: file %s from content, %d bytes, mime \"%s\"\n", Utf8(fileName), size, Utf8(mimeType));
    return 1;
}

int LogiArxAddUTF8StringAs(const uint16_t *stringContent, const uint16_t *fileName, const uint16_t *mimeType)
{
    if (!Ready("addUTF8StringAs", stringContent) || !Ready("addUTF8StringAs", fileName))
        return 0;
    s_FileCount++;
    fprintf(stderr, "arx: file %s from text \"%s\", mime \"%s\"\n", Utf8(fileName), Utf8(stringContent), Utf8(mimeType));
    return 1;
}

int LogiArxAddImageFromBitmap(const unsigned char *bitmap, int width, int height, const uint16_t *fileName)
{
    if (!Ready("addImageFromBitmap", bitmap) || !Ready("addImageFromBitmap", fileName))
        return 0;
    s_FileCount++;
    fprintf(stderr, "arx: file %s from a %dx%d bitmap\n", Utf8(fileName), width, height);
    return 1;
}

int LogiArxSetIndex(const uint16_t *fileName)
{
    if (!Ready("setIndex", fileName))
        return 0;
    snprintf(s_Index, sizeof s_Index, "%s", Utf8(fileName));
    fprintf(stderr, "arx: index %s of %d files\n", s_Index, s_FileCount);
    return 1;
}

static int SetTag(const char *call, const char *what, const uint16_t *tag, const uint16_t *prop, const uint16_t *value)
{
    if (!Ready(call, tag) || !Ready(call, value))
        return 0;
    if (prop)
        fprintf(stderr, "arx: %s %s property %s = \"%s\"\n", what, Utf8(tag), Utf8(prop), Utf8(value));
    else
        fprintf(stderr, "arx: %s %s content \"%s\"\n", what, Utf8(tag), Utf8(value));
    return 1;
}

int LogiArxSetTagPropertyById(const uint16_t *tagId, const uint16_t *prop, const uint16_t *newValue)
{
    return Ready("setTagPropertyById", prop) && SetTag("setTagPropertyById", "tag id", tagId, prop, newValue);
}

int LogiArxSetTagsPropertyByClass(const uint16_t *tagsClass, const uint16_t *prop, const uint16_t *newValue)
{
    return Ready("setTagsPropertyByClass", prop) && SetTag("setTagsPropertyByClass", "tags class", tagsClass, prop, newValue);
}

int LogiArxSetTagContentById(const uint16_t *tagId, const uint16_t *newContent)
{
    return SetTag("setTagContentById", "tag id", tagId, NULL, newContent);
}

int LogiArxSetTagsContentByClass(const uint16_t *tagsClass, const uint16_t *newContent)
{
    return SetTag("setTagsContentByClass", "tags class", tagsClass, NULL, newContent);
}

int LogiArxGetLastError(void)
{
    return s_LastError;
}

void LogiArxShutdown(void)
{
    s_Initialized = 0;
    fprintf(stderr, "arx: shutdown\n");
}
