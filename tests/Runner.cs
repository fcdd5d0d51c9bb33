using System;

namespace EvlaDor.Tests
{
	/// <summary>
	/// Runs the tests with NUnit's console runner in this program's own application domain, so
	/// that the program's settings come from this program's config file (EvlaDor.Tests.exe.config):
	/// in a second domain Mono loses the appSettings once System.Web.Services has read its own.
	/// </summary>
	static class Runner
	{
		[STAThread]
		static int Main(string[] args)
		{
			string[] options = { typeof(Runner).Assembly.Location, "-domain:None", "-nologo", "-noresult" };
			string[] all = new string[options.Length + args.Length];
			options.CopyTo(all, 0);
			args.CopyTo(all, options.Length);
			return NUnit.ConsoleRunner.Runner.Main(all);
		}
	}
}
