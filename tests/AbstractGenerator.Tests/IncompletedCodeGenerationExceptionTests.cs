using System;
using torneTec.FlexRayMM.AbstractGenerator.Interfaces;
using Xunit;

namespace torneTec.FlexRayMM.AbstractGenerator.Tests
{
    /// <summary>
    /// Tests of the exception a generator throws when code generation has not been completed
    /// </summary>
    public class IncompletedCodeGenerationExceptionTests
    {
        /// <summary>
        /// The exception is an ApplicationException carrying the cause it was built with, if any
        /// </summary>
        [Fact]
        public void CarriesTheCauseOfTheIncompleteGeneration ()
        {
            Exception cause = new InvalidOperationException ("parameter not configured");

            IncompletedCodeGenerationException incomplete = new IncompletedCodeGenerationException (cause);

            Assert.IsAssignableFrom<ApplicationException> (incomplete);
            // Same checks that the very instance passed in is kept, not just an equal message.
            Assert.Same (cause, incomplete.InternalException);
            // The parameterless constructor carries no cause, so InternalException is null.
            Assert.Null (new IncompletedCodeGenerationException ().InternalException);
        }
    }
}
