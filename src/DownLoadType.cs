/// <summary>
/// IMAGE starts at 1, so BINARY through GZIP take 2 to 7.
/// </summary>
public enum DownLoadType
{
    IMAGE = 1,
    BINARY,
    TXT,
    BUNDLE,
    AUDIO,
    FONT,
    GZIP,
}
