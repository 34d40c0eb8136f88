/*
 * Bit flags where aliases share a bit, such as Check with Select; Default, 127, sets all seven
 * bits.
 */
using System;

namespace appupdatercore.models
{
	[Flags]
	public enum Prompts
	{
		Select = 1,
		Check = Select,
		Download = 2,
		Install = 4,
		Finished = 8,
		NoUpdate = 16,
		WindowsUpdate = 32,
		Failure = 64,
		RulesFailure = Failure,
		DownloadFailure = Failure,
		Default = 127 //All
	}
}
