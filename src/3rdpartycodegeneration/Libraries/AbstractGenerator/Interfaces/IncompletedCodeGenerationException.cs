using System;

namespace torneTec.FlexRayMM.AbstractGenerator.Interfaces
{
	/// <summary>
	/// This class can be thrown when code generation has not been completed
	/// </summary>
	public class IncompletedCodeGenerationException : ApplicationException
	{
		/// <summary>
		/// Null after the parameterless constructor. The wrapped exception is never passed to the
		/// base, so InnerException stays null.
		/// </summary>
		private Exception m_InternalException;

		public IncompletedCodeGenerationException ()
		{
		}

		public IncompletedCodeGenerationException (Exception e)
		{
			m_InternalException = e;
		}

		public Exception InternalException {
			get {
                return m_InternalException;
            }
		}
	}
}
