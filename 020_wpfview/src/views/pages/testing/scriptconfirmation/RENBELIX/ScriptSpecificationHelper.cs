using System.Collections.Generic;
using System.Linq;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using zalnono;

namespace wpfview.views.pages.testing.scriptconfirmation.RENBELIX
{
    /// <summary>
    /// What a device's script specification offers the user: the global scripts, which always run; the scripts of
    /// the choose-any groups (check boxes, each sub-group after its label); the scripts of the choose-one groups
    /// (radio buttons). Only scripts with tests for the device (or not locked to a device) are offered. When there is
    /// nothing to choose, SingleScriptResult is the script to run.
    /// </summary>
    public class ScriptSpecificationHelper
    {
        private readonly List<ScriptContainer> globalScripts = new List<ScriptContainer>();
        private readonly List<IScriptSpecificationElement> checkBoxScripts = new List<IScriptSpecificationElement>();
        private readonly List<ScriptContainer> radioButtonScripts = new List<ScriptContainer>();

        public ScriptSpecificationHelper(ScriptSpecification specification, Device device)
        {
            Device = device;
            foreach (ScriptGroup group in specification.Children.OfType<ScriptGroup>())
            {
                if (group.Type == ScriptGroup.ScriptGroupType.CHOOSE_ONE)
                {
                    radioButtonScripts.AddRange(Offered(group));
                    continue;
                }
                checkBoxScripts.AddRange(Offered(group));
                foreach (ScriptGroup subGroup in group.Children.OfType<ScriptGroup>())
                {
                    List<ScriptContainer> offered = Offered(subGroup);
                    if (offered.Count > 0)
                    {
                        checkBoxScripts.Add(subGroup);
                        checkBoxScripts.AddRange(offered);
                    }
                }
            }

            List<ScriptContainer> choices = checkBoxScripts.OfType<ScriptContainer>().Concat(radioButtonScripts).ToList();
            if (choices.Count == 0 && globalScripts.Count > 0)
            {
                SingleScriptResult = Compose(globalScripts);
            }
            else if (choices.Count == 1 && globalScripts.Count == 0)
            {
                SingleScriptResult = Compose(choices);
            }
        }

        public Device Device { get; private set; }

        public IEnumerable<ScriptContainer> GlobalScripts
        {
            get { return globalScripts; }
        }

        public IEnumerable<IScriptSpecificationElement> CheckBoxScripts
        {
            get { return checkBoxScripts; }
        }

        public IEnumerable<ScriptContainer> RadioButtonScripts
        {
            get { return radioButtonScripts; }
        }

        public Script SingleScriptResult { get; private set; }

        /// <summary>
        /// The script of the preset choices: the global scripts, the checked check boxes and the checked radio button
        /// (else the first), under the radio button's name and description; false when it has no tests.
        /// </summary>
        public bool TryGetScriptToRun(out Script script)
        {
            var chosen = new List<ScriptContainer>(globalScripts);
            chosen.AddRange(checkBoxScripts.OfType<ScriptContainer>().Where(container => container.Checked));
            ScriptContainer option = radioButtonScripts.FirstOrDefault(container => container.Checked) ?? radioButtonScripts.FirstOrDefault();
            if (option != null)
            {
                chosen.Add(option);
            }
            script = Compose(chosen);
            if (option != null)
            {
                script.setName(option.Script.name());
                script.setDescription(option.Script.description());
            }
            return script.testRunSpecCount() > 0;
        }

        private List<ScriptContainer> Offered(ScriptGroup group)
        {
            var offered = new List<ScriptContainer>();
            foreach (ScriptContainer container in group.Children.OfType<ScriptContainer>().Where(HasTests))
            {
                if (container.Global)
                {
                    globalScripts.Add(container);
                }
                else
                {
                    offered.Add(container);
                }
            }
            return offered;
        }

        private bool HasTests(ScriptContainer container)
        {
            Script script = container.Script;
            for (uint i = 0; i < script.testRunSpecCount(); i++)
            {
                if (!container.LockToDevice || script.testRunSpecAtIndex(i).device().guid() == Device.guid())
                {
                    return true;
                }
            }
            return false;
        }

        private Script Compose(IEnumerable<ScriptContainer> containers)
        {
            var script = new Script();
            foreach (ScriptContainer container in containers)
            {
                script = ScriptUtility.Append(script, ScriptUtility.RestrictToDevice(container.Script, container.LockToDevice ? Device : null));
            }
            return script;
        }
    }
}
