/*
 * Encodes keyboard parameters as a CBOR map from text keys to 32-bit integers and decodes such a
 * map back. The two methods mirror each other, so the output of GetCborBytes reads back into an
 * equal dictionary.
 */
using System.Formats.Cbor;
using Quaviza.Core.Keyboard.Parameters;

namespace Quaviza.Keyboard.Communication.Tools.Utils
{
    public static class KeyboardProtocolHelpers
    {
        public static byte[] GetCborBytes(KeyboardParameters parameters)
        {
            var writer = new CborWriter();
            // The pair count is declared up front from Count, which sets how many pairs the map
            // must hold.
            writer.WriteStartMap(parameters.Count);

            foreach (var parameter in parameters)
            {
                writer.WriteTextString(parameter.Key);
                writer.WriteInt32(parameter.Value);
            }

            writer.WriteEndMap();

            return writer.Encode();
        }

        public static KeyboardParameters GetParameters(byte[] body)
        {
            var reader = new CborReader(body);
            var parameters = new KeyboardParameters();
            reader.ReadStartMap();

            while (reader.PeekState() != CborReaderState.EndMap)
                parameters.Add(reader.ReadTextString(), reader.ReadInt32());

            reader.ReadEndMap();

            return parameters;
        }
    }
}
