using System.Collections.Generic;
using WebProjectWizardBase;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the parts of the wizard's check model that need no WPF assembly under Mono.
    /// </summary>
    public class ModelTests
    {
        [Fact]
        public void NewIsComboMustIsRaisedUnderItsPropertyName()
        {
            ComboFeatures combo = new ComboFeatures();
            List<string> raised = new List<string>();
            combo.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            combo.IsComboMust = new Dictionary<string, bool> { { "Editing Type", true } };

            Assert.Equal(new[] { "IsComboMust" }, raised);
        }
    }
}
