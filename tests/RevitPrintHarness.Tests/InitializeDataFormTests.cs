/*
 * Checks the progress form's default title, size and MaxValue, the bounds that hold between Value
 * and MaxValue, and that showing the form depends on whether the runtime is Mono.
 */
using System;
using System.Drawing;
using Revit.PrintHarness;
using Xunit;

namespace RevitPrintHarness.Tests
{
    public class InitializeDataFormTests
    {
        [Fact]
        public void TheProgressFormTakesItsLayoutAndOpensWhereUser32Is()
        {
            using (InitializeDataForm form = new InitializeDataForm())
            {
                Assert.Equal("Loading data...", form.Text);
                Assert.Equal(new Size(384, 47), form.ClientSize);
                Assert.Equal(10, form.MaxValue);

                form.MaxValue = 4;
                form.Value = 3;
                // A Value above MaxValue throws, while lowering MaxValue below the current Value
                // pulls Value down with it, from 3 to 2.
                Assert.Throws<ArgumentOutOfRangeException>(() => form.Value = 5);
                form.MaxValue = 2;
                Assert.Equal(2, form.Value);

                // Its Load greys the close button through user32: under Mono that call fails and
                // the form stays closed.
                form.Show();
                Assert.Equal(Type.GetType("Mono.Runtime") == null, form.Visible);
            }
        }
    }
}
