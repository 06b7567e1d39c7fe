/*
 * Option passed with each QuavizaBinaryReader read; it has a single member, Less.
 */
namespace Quaviza.Core
{
    public enum SignificantByte
    {
        Less
    }
}
