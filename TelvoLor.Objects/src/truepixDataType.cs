namespace TelvoLor.Objects
{
	/// <summary>
	/// Sample format of a TruePix ping: D0 carries magnitudes only, D1 magnitudes and angles.
	/// </summary>
	public enum truepixDataType
	{
		None,
		D0,
		D1
	}

	/// <summary>
	/// Side of a TruePix ping.
	/// </summary>
	public enum truepixDataSeries
	{
		Port,
		Stbd,
		dataTruePixPort = Port,
		dataTruePixStbd = Stbd
	}
}
