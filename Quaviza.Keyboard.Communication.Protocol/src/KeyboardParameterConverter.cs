/*
 * Converts keyboard parameters between raw payload bytes and KeyboardParameters: Parse checks the
 * length, skips two leading bytes and passes the rest to KeyboardProtocolHelpers, while
 * ToByteArray delegates serialization to the same helper.
 */
using System;
using System.Linq;
using Quaviza.Core;
using Quaviza.Core.Keyboard.Parameters;
using Quaviza.Keyboard.Communication.Tools.Utils;

namespace Quaviza.Keyboard.Communication.Protocol.v3.Utils
{
    public sealed class KeyboardParameterConverter : IKeyboardParameterParser
    {
        public const int PayloadSize = 43;

        public KeyboardParameters Parse(byte[] payload)
        {
            // Shorter payloads are rejected before any reading; longer ones are accepted.
            if (payload.Length < PayloadSize)
                throw new ArgumentOutOfRangeException(nameof(payload), string.Format("{0} parameter must be at least equals to {1}", nameof(payload), PayloadSize));

            var reader = new QuavizaBinaryReader(payload);

            // These two reads discard the leading bytes so that the reader starts at the parameter
            // data.
            reader.ReadByte(SignificantByte.Less);
            reader.ReadByte(SignificantByte.Less);

            // For a 43-byte payload, this reads the remaining 41 bytes.
            return KeyboardProtocolHelpers.GetParameters(reader
                .ReadByteList(payload.Length - 2, SignificantByte.Less)
                .ToArray());
        }

        public byte[] ToByteArray(KeyboardParameters parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException(nameof(parameters));

            return KeyboardProtocolHelpers.GetCborBytes(parameters);
        }
    }
}
