/*
 * Severity levels numbered from DEBUG 100 down to NONE 0, in steps of 25.
 */
using System.Runtime.Serialization.Formatters;
using appupdatercore.controllers;

namespace appupdatercore.utility
{
	public enum ErrorLevel
	{
		DEBUG = 100,
		INFO = 75,
		WARNING = 50,
		ERROR = 25,
		NONE = 0
	}
}
