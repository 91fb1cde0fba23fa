/*
 * Checks single PluginAction objects through Execute: a required parameter that is missing, an
 * optional one, and exceptions with and without a handler. Console.Out is swapped for a
 * StringWriter so the messages the actions write can be matched afterwards.
 */
using System;
using System.IO;
using PluginInterface;
using Xunit;

// The tests share Console.Out and the one comment box of Options, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Buccaneer.Tests
{
    public class PluginActionTests
    {
        [Fact]
        public void ExecuteChecksParametersAndRunsExceptionHandlers()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            bool ran = false;

            PluginAction required = new PluginAction();
            required.pars.Add("path", "the path");
            required.func = args => ran = true;
            // A parameter description without the "optional:" prefix is expected to count as
            // required, so Execute with null returns argumentError and func is never run.
            Assert.Equal(ActionResult.argumentError, required.Execute(null));
            Assert.False(ran);
            Assert.Contains("(!) Please parse 1 parameter, namely:", output.ToString());

            PluginAction optional = new PluginAction();
            optional.pars.Add("path", "optional: the path");
            optional.func = args => ran = true;
            Assert.Equal(ActionResult.success, optional.Execute(null));
            Assert.True(ran);

            bool handled = false;
            PluginAction failing = new PluginAction();
            // Handlers are keyed by the exception's full type name, so the IOException thrown by
            // func is expected to reach this one while Execute still returns exception.
            failing.exceptions.Add("System.IO.IOException", args => handled = true);
            failing.func = args => { throw new IOException("disk"); };
            Assert.Equal(ActionResult.exception, failing.Execute(new[] { "x" }));
            Assert.True(handled);

            // No handler is keyed to InvalidOperationException, so the expected path is the
            // uncaught message, which carries the exception's Message "boom".
            failing.func = args => { throw new InvalidOperationException("boom"); };
            Assert.Equal(ActionResult.exception, failing.Execute(new[] { "x" }));
            Assert.Contains("(x) Uncought exception thrown: boom", output.ToString());
        }
    }
}
