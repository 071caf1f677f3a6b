using System;

namespace MivaDex.StarIO
{
	/**
	 * Exception class.
	 */
	public class PortException : ApplicationException 
	{
		/**
		 * Constructor.
		 */
		public PortException(string message) : base(message) { }
	}
};
