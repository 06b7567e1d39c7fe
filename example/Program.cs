using System;
using Quaviza.Keyboard.Communication.Protocol.v3.Utils;

var converter = new KeyboardParameterConverter();
var parameters = converter.Parse(Convert.FromHexString(args[0]));

foreach (var parameter in parameters)
    Console.WriteLine($"{parameter.Key} = {parameter.Value}");

Console.WriteLine(Convert.ToHexString(converter.ToByteArray(parameters)));
