// Stand-in for the host's error message form: each error is written as one line to standard
// error instead of being shown to the operator.
using System;

namespace FlexFlow.ffInterfaces
{
	public interface IFFErrorMessageForm
	{
		void RaiseError(Exception oEx, string sMessage, string sSource);
		void RaiseError(int iErrorNumber, string sMessage, string sSource);
	}
}

namespace ErrorMessage_Form
{
	public static class ErrorMessageFormLoader
	{
		public static FlexFlow.ffInterfaces.IFFErrorMessageForm GetErrorMessageForm()
		{
			return new ConsoleErrorMessageForm();
		}
	}

	internal class ConsoleErrorMessageForm : FlexFlow.ffInterfaces.IFFErrorMessageForm
	{
		public void RaiseError(Exception oEx, string sMessage, string sSource)
		{
			WriteError(oEx.Message, sSource);
		}

		public void RaiseError(int iErrorNumber, string sMessage, string sSource)
		{
			WriteError("Error " + iErrorNumber, sSource);
		}

		private static void WriteError(string sError, string sSource)
		{
			Console.Error.WriteLine(sSource == "" ? sError : sError + " (in " + sSource + ")");
		}
	}
}
