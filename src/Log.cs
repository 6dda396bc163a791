using System.Diagnostics;

namespace iTunesFastForward
{
	/// <summary>
	/// The program's log, written through the trace listeners.
	/// </summary>
	class Log
	{
		static Log _instance;
		public static Log Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new Log();
				}
				return _instance;
			}
		}

		public void WriteLine(string text)
		{
			Trace.WriteLine(text);
		}
	}
}
