/*
 * Image encodings with explicit values; Jpeg, being zero, is the default.
 */
namespace ODKv2API
{
    public enum ImageFormat
    {
        Jpeg = 0,
        Bmp = 1,
    }
}
