/*
 * Demo: it parses the hex payload in the first argument, prints each parameter and then prints the
 * parameters re-encoded as hex. If a database path follows, each later argument is stored as a
 * category and every stored category is listed.
 */
using System;
using Microsoft.Extensions.Logging.Abstractions;
using Quaviza.Core.Services.Category;
using Quaviza.Infrastructure;
using Quaviza.Infrastructure.Repositories;
using Quaviza.Keyboard.Communication.Protocol.v3.Utils;

var converter = new KeyboardParameterConverter();
var parameters = converter.Parse(Convert.FromHexString(args[0]));

foreach (var parameter in parameters)
    Console.WriteLine($"{parameter.Key} = {parameter.Value}");

Console.WriteLine(Convert.ToHexString(converter.ToByteArray(parameters)));

if (args.Length > 1)
{
    var repository = new CategoryDbRepository(NullLoggerFactory.Instance, new DatabaseAccessFactory(args[1]));

    for (var i = 2; i < args.Length; i++)
        repository.CreateCategory(new Category { Index = i - 1, Title = args[i] });

    foreach (var category in repository.ReadAllCategories())
        Console.WriteLine($"{category.Id} {category.Index} {category.Title}");
}
