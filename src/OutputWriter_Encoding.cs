/// <summary>
/// Names the two text encodings, ANSI and UTF8, as enum values.
/// </summary>
public enum OutputWriter_Encoding
{
    ANSI,
    UTF8
}
