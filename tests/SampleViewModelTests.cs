using System.Collections.Generic;
using Xunit;

namespace WPFTemplateSelectors.Tests
{
    /// <summary>
    /// The rule that switching a row's Type rests on: the grid chooses the Value cell's template
    /// again only when the row raises PropertyChanged for "Value".
    /// </summary>
    public class SampleViewModelTests
    {
        [Fact]
        public void SettingTypeRaisesTypeThenValueAndKeepsTheValue()
        {
            SampleViewModel viewModel = new SampleViewModel() { Type = DisplayTypes.Text, Value = true };
            List<string> raised = new List<string>();
            viewModel.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            viewModel.Type = DisplayTypes.Bool;

            Assert.Equal(new[] { "Type", "Value" }, raised);
            Assert.Equal(DisplayTypes.Bool, viewModel.Type);
            Assert.Equal(true, viewModel.Value);
        }
    }
}
