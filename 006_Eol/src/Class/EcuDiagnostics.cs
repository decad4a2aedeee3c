namespace Eol.Class
{
	/// <summary>
	/// Second diagnostics wrapper around a DiagnosticClient, for the forms and Flash methods that
	/// take one next to the client itself.
	/// </summary>
	public class EcuDiagnostics
	{
		private DiagnosticClient ls_uds;

		public EcuDiagnostics(DiagnosticClient uds)
		{
			ls_uds = uds;
		}
	}

	/// <summary>
	/// Base type of the UDS session classes (named by Flash.Write_FSTAMT and CDDCM_UDS).
	/// </summary>
	public class UDSBase
	{
	}
}
