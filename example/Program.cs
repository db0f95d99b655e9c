// Does the platform's part: shows the action as its designer would, then runs it once for each argument.
using GALTAVIO.ActionProviders;
using Intelledox.Extension.Action;
using System;

var action = new FormatEntity();
Console.WriteLine($"Action: {action.ExtensionIdentity.Name} ({action.ExtensionIdentity.Id})");
Console.WriteLine($"SupportsRun: {action.SupportsRun()}, SupportsUI: {action.SupportsUI()}");
// Kept in a variable so each run can fill the first declared input by its Id.
var inputs = action.GetAvailableInputs();
foreach (var input in inputs)
    Console.WriteLine($"Input: {input.Name} ({input.Id}), required: {input.Required}");
foreach (var output in action.GetAvailableOutputs())
    Console.WriteLine($"Output: {output.Name} ({output.Id})");

foreach (var entityId in args)
{
    // A fresh ActionProperties per argument keeps one run's inputs and messages out of the next.
    var properties = new ActionProperties();
    properties.Inputs[inputs[0].Id] = entityId;
    var result = await action.RunAsync(properties);
    Console.WriteLine($"\"{entityId}\": {result.Result}");
    // Outputs can be null, as for an empty id, so an empty list lets the loop run zero times.
    foreach (var output in result.Outputs ?? new())
        Console.WriteLine($"  {output.Name}: {output.Value}");
    foreach (var message in properties.Messages)
        Console.WriteLine($"  {message}");
}
