/*
 * Turns a required string input into a formatted output: hyphens are removed, the text is
 * upper-cased, and an underscore is put in front. The input and output are matched by fixed Guids,
 * which the declared inputs and outputs share with RunAsync. The action runs without a UI, and any
 * exception is reported as a message and a Failed result.
 */
using Intelledox.Extension.Action;
using Intelledox.QAWizard;
using Intelledox.QAWizard.Design;
using Intelledox.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GALTAVIO.ActionProviders
{
    public class FormatEntity : ActionConnector
    {
        /// <summary>
        /// RunAsync reads the input with this same Guid, so changing it here alone would leave the
        /// input always empty.
        /// </summary>
        private readonly Guid m_ActionAttribute_EntityId = new Guid("9B1B2C85-841E-4F85-841F-93244B2D4C29");
        private readonly Guid m_ActionOutputAttribute_FormattedEntityId = new Guid("8FE0739D-ABB1-4600-B6C9-E149A05E418F");

        public override ExtensionIdentity ExtensionIdentity { get; protected set; } = new ExtensionIdentity
            {
                Id = new Guid("A71C3613-2F4A-4114-B71A-1A068D6D92D2"),
                Name = "Format Entity Id Action"
            };

        private const string FormattedIdPrefix = "_";

        public override List<AvailableInput> GetAvailableInputs()
        {
            return new List<AvailableInput>
            {
                new AvailableInput {Id = m_ActionAttribute_EntityId, Name = "Entity Id", Required = true}
            };
        }

        public override List<AvailableOutput> GetAvailableOutputs()
        {
            return new List<AvailableOutput>
            {
                new AvailableOutput{ Id = m_ActionOutputAttribute_FormattedEntityId, Name = "Formatted Entity Id" }
            };
        }

        public override Task<ActionResult> RunAsync(ActionProperties properties)
        {
            var result = new ActionResult
            {
                Result = ActionResultType.Success
            };

            try
            {
                // An unset input falls back to an empty string, so it is handled by the emptiness
                // check that follows.
                var entityId = properties.GetInputValue<string>(m_ActionAttribute_EntityId, string.Empty);

                // Null or empty input still yields Success, but with no outputs set.
                if (!string.IsNullOrEmpty(entityId))
                {
                    // For example, "9b1b-2c85" becomes "9B1B2C85", and the output value is
                    // "_9B1B2C85".
                    var formattedEntityId = entityId.Replace("-",string.Empty).ToUpper();
                    
                    var outputs = new List<ActionOutput>
                    {
                        new ActionOutput { ID = m_ActionOutputAttribute_FormattedEntityId, Name = "Formatted Entity Id", Value = FormattedIdPrefix + formattedEntityId }
                    };

                    result.Outputs = outputs;
                }

            }
            catch (Exception ex)
            {
                // An exception here turns the Success set earlier into Failed.
                properties.AddMessage(ex.Message, "Format Entity Id Action Error");
                result.Result = ActionResultType.Failed;
            }

            // The work is synchronous, so it returns an already completed task.
            return Task.FromResult(result);
        }

        public override bool SupportsRun()
        {
            return true;
        }

        public override bool SupportsUI()
        {
            return false;
        }
    }
}
