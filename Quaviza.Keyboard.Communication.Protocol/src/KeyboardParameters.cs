/*
 * Named integer keyboard settings keyed by name. Dictionary.Add rejects a repeated name.
 */
using System.Collections.Generic;

namespace Quaviza.Core.Keyboard.Parameters
{
    public class KeyboardParameters : Dictionary<string, int>
    {
    }
}
