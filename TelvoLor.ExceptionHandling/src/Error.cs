using System;
using System.Windows.Forms;

namespace TelvoLor.ExceptionHandling
{
	/// <summary>
	/// A collection of methods to be used in all exception handling.
	/// </summary>
	public class Error
	{
		#region Public Methods
		/// <summary>
		/// Handles an exception by showing a messagebox with the message and inner exception.
		/// </summary>
		public static void HandleException(string sMessage)
		{
			Error.HandleException(new Exception(sMessage));
		}
		/// <summary>
		/// Handles an exception by showing a messagebox with the message and inner exception.
		/// </summary>
		public static void HandleException(string sMessage, Exception exception)
		{
			// The caller's exception becomes the inner cause, so its message follows sMessage in
			// the dialog.
			Error.HandleException(new Exception(sMessage, exception));
		}
		/// <summary>
		/// Handles an exception by showing a messagebox with the message and inner exception.
		/// </summary>
		public static void HandleException(Exception exception)
		{
			MessageBox.Show(GetFullErrorMessage(exception), "TelvoLor Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// Handles an exception by showing a messagebox with the message and inner exception, and then exits the application.
		/// </summary>
		public static void HandleException_Exit(string sMessage)
		{
			Error.HandleException_Exit(new Exception(sMessage));
		}
		/// <summary>
		/// Handles an exception by showing a messagebox with the message and inner exception, and then exits the application.
		/// </summary>
		public static void HandleException_Exit(string sMessage, Exception exception)
		{
			Error.HandleException_Exit(new Exception(sMessage, exception));
		}
		/// <summary>
		/// Handles an exception by showing a messagebox with the message and inner exception, and then exits the application.
		/// </summary>
		public static void HandleException_Exit(Exception exception)
		{
			// The dialog is modal, so the exit steps run only after the user clicks OK.
			Error.HandleException(exception);
			Application.Exit();
			// Application.Exit only asks the message loops to close and then returns, so the
			// process is ended here with exit code 99.
			Environment.Exit(99);
		}
		#endregion Public Methods

		#region Helper Methods
		/// <summary>
		/// Takes an exception and builds a full descriptive string (including all inner exceptions) to be used in a messagebox.
		/// </summary>
		public static string GetFullErrorMessage(Exception exception)
		{
			// A null exception fails here, so callers must pass one.
			string sMessage = exception.Message;
			if (exception.InnerException != null)
			{
				// Causes are appended outermost first and joined by single spaces. For example,
				// "Save failed" with inner "Disk full" gives "Save failed Disk full".
				sMessage += " " + GetFullErrorMessage(exception.InnerException);
			}
			return sMessage;
		}
		#endregion Helper Methods
	}
}
