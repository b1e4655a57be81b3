/*
 * Names two JSON output styles, compact or indented, with fixed values 0 and 1.
 */
namespace SimpleJSON
{
    public enum JSONTextMode
    {
        Compact = 0,
        Indent = 1,
    }
}
