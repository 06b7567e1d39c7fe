/*
 * Reads forward through a fixed byte array. A cursor starts at zero, and each read returns the
 * next bytes and moves past them.
 */
using System;
using System.Collections.Generic;
using Quaviza.Core;

namespace Quaviza.Keyboard.Communication.Tools.Utils
{
    public class QuavizaBinaryReader
    {
        private readonly byte[] _data;
        private int _position;

        public QuavizaBinaryReader(byte[] data)
        {
            _data = data;
        }

        public byte ReadByte(SignificantByte significantByte)
        {
            return _data[_position++];
        }

        public List<byte> ReadByteList(int count, SignificantByte significantByte)
        {
            // If count runs past the end, ArraySegment throws and the cursor stays put. For
            // example, at position 3 with count 2, bytes 3 and 4 are copied and the cursor moves
            // to 5.
            var bytes = new List<byte>(new ArraySegment<byte>(_data, _position, count));
            _position += count;

            return bytes;
        }
    }
}
