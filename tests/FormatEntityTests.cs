/*
 * Runs FormatEntity through a helper that stores the given value under its first declared input
 * and awaits RunAsync. Each test then checks the result type, the outputs and the messages left in
 * the shared properties.
 */
using GALTAVIO.ActionProviders;
using Intelledox.Extension.Action;
using Intelledox.QAWizard;
using System.Threading.Tasks;
using Xunit;

public class FormatEntityTests
{
    private readonly FormatEntity m_Action = new FormatEntity();
    private readonly ActionProperties m_Properties = new ActionProperties();

    private Task<ActionResult> RunAsync(object entityId)
    {
        m_Properties.Inputs[m_Action.GetAvailableInputs()[0].Id] = entityId;
        return m_Action.RunAsync(m_Properties);
    }

    [Fact]
    public async Task FormatsTheIdUnderTheDeclaredOutput()
    {
        var result = await RunAsync("9b1b2c85-841e-4f85");

        Assert.Equal(ActionResultType.Success, result.Result);
        var output = Assert.Single(result.Outputs);
        Assert.Equal(m_Action.GetAvailableOutputs()[0].Id, output.ID);
        // The test expects hyphens dropped, letters uppercased and an underscore prefixed:
        // "9b1b2c85-841e-4f85" becomes "_9B1B2C85841E4F85".
        Assert.Equal("_9B1B2C85841E4F85", output.Value);
    }

    [Fact]
    public async Task EmptyIdSucceedsWithNoOutputs()
    {
        var result = await RunAsync("");

        Assert.Equal(ActionResultType.Success, result.Result);
        // An empty id still succeeds, but Outputs stays null rather than becoming an empty list.
        Assert.Null(result.Outputs);
    }

    [Fact]
    public async Task UnconvertibleInputFailsWithAMessage()
    {
        var result = await RunAsync(new object());

        Assert.Equal(ActionResultType.Failed, result.Result);
        Assert.Single(m_Properties.Messages);
    }
}
