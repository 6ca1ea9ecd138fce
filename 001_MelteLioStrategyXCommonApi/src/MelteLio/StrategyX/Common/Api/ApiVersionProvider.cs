namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// The version of this API (IActionService and its messages) that the client names in its
	/// ClientVersionRequest; the server answers with the version it speaks.
	/// </summary>
	public static class ApiVersionProvider
	{
		public const string ApiVersion = "1";
	}
}
