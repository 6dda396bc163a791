/*
 * Declares three log levels, in order Release, Debug, then TalkALot.
 */
using System.Diagnostics;

namespace iTunesFastForward
{
	enum LogLevel
	{
		Release,
		Debug,
		TalkALot
	}
}
