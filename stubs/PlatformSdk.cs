// Stand-in for the workflow platform's SDK, which no registry serves: only the members FormatEntity uses.
using Intelledox.Model;
using Intelledox.QAWizard;
using Intelledox.QAWizard.Design;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Intelledox.Extension.Action
{
    public abstract class ActionConnector
    {
        public abstract ExtensionIdentity ExtensionIdentity { get; protected set; }
        public abstract List<AvailableInput> GetAvailableInputs();
        public abstract List<AvailableOutput> GetAvailableOutputs();
        public abstract Task<ActionResult> RunAsync(ActionProperties properties);
        public abstract bool SupportsRun();
        public abstract bool SupportsUI();
    }

    public class ActionProperties
    {
        public Dictionary<Guid, object> Inputs { get; } = new Dictionary<Guid, object>();
        public List<string> Messages { get; } = new List<string>();

        public T GetInputValue<T>(Guid id, T defaultValue)
        {
            return Inputs.TryGetValue(id, out var value) && value != null ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;
        }

        public void AddMessage(string message, string title)
        {
            Messages.Add(title + ": " + message);
        }
    }
}

namespace Intelledox.QAWizard
{
    public enum ActionResultType { Success, Failed }

    public class ActionResult
    {
        public ActionResultType Result { get; set; }
        public List<ActionOutput> Outputs { get; set; }
    }

    public class ActionOutput
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public object Value { get; set; }
    }
}

namespace Intelledox.QAWizard.Design
{
    public class AvailableInput
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool Required { get; set; }
    }

    public class AvailableOutput
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}

namespace Intelledox.Model
{
    public class ExtensionIdentity
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
