/*
 * Checks the keyboard parameter converter against one fixed CBOR map. Parse must skip a leading
 * header, reject payloads under 43 bytes and decode the map, and ToByteArray must give exactly the
 * same map bytes back.
 */
using System;
using Quaviza.Core.Keyboard.Parameters;
using Quaviza.Keyboard.Communication.Protocol.v3.Utils;
using Xunit;

namespace Quaviza.Tests
{
    public class KeyboardParameterConverterTests
    {
        private const string Cbor = "A26A6272696768746E657373185065646570746820";

        private readonly KeyboardParameterConverter _converter = new KeyboardParameterConverter();

        [Fact]
        public void ParseSkipsTheHeaderAndReadsTheMap()
        {
            // The payload is 2 header bytes, then the 21-byte map, then 22 zero bytes: 45 bytes in
            // all, above the 43-byte minimum.
            var parameters = _converter.Parse(Convert.FromHexString("0103" + Cbor + new string('0', 44)));

            Assert.Equal(new KeyboardParameters { ["brightness"] = 80, ["depth"] = -1 }, parameters);
        }

        [Fact]
        public void ParseRefusesAPayloadShorterThan43Bytes()
        {
            // 42 bytes is one short of the minimum, and the exception must name the payload
            // parameter.
            var error = Assert.Throws<ArgumentOutOfRangeException>(() => _converter.Parse(new byte[42]));

            Assert.Equal("payload", error.ParamName);
        }

        [Fact]
        public void ToByteArrayWritesTheParametersAsACborMap()
        {
            var bytes = _converter.ToByteArray(new KeyboardParameters { ["brightness"] = 80, ["depth"] = -1 });

            Assert.Equal(Cbor, Convert.ToHexString(bytes));
            Assert.Throws<ArgumentNullException>(() => _converter.ToByteArray(null));
        }
    }
}
