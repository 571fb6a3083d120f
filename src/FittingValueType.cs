namespace JalviRel.Fitting
{
	/// <summary>
	/// Controls a fitted model parameter.
	/// <p>TC_FIXED - In Dataview terms: 0</p>
	/// <p>TC_FREE - In Dataview terms: 1</p>
	/// <p>TC_POSITIVE - In Dataview terms: 2</p>
	/// <p>TC_SUBTRACT - In Dataview terms: 3</p>
	/// </summary>
	public enum FittingValueType
	{
		/// <summary>
		/// Numeric values match the Dataview codes listed above, so they must not be renumbered.
		/// </summary>
		Fixed		= 0,
		Free		= 1,
		Positive	= 2,
		Sub			= 3
	}
}
