/*
 * Converts keyboard parameters to and from a raw byte payload.
 */
using Quaviza.Core.Keyboard.Parameters;

namespace Quaviza.Core
{
    public interface IKeyboardParameterParser
    {
        KeyboardParameters Parse(byte[] payload);

        byte[] ToByteArray(KeyboardParameters parameters);
    }
}
