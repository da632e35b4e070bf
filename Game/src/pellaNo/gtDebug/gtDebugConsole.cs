namespace pellaNo.gtDebug
{
	/// <summary>
	/// The in-game debug console: the game registers its commands here, and each line typed into
	/// the console runs through the console's interpreter and is logged with its answer.
	/// </summary>
	public static class gtDebugConsole
	{
		private static gtCommandInterpreter interpreter = new gtCommandInterpreter();
		private static bool isVisible = false;

		public static gtCommandInterpreter Interpreter
		{
			get { return interpreter; }
		}

		public static bool IsVisible
		{
			get { return isVisible; }
		}

		public static void AddCommand(string name, string help, gtCommandInterpreter.DebugCommandCallback callback)
		{
			interpreter.AddCommand(name, help, callback);
		}

		public static void AddCommand(string name, gtCommandInterpreter.DebugCommandCallback callback)
		{
			interpreter.AddCommand(name, string.Empty, callback);
		}

		/// <summary>
		/// Shows the console's view, or hides it when it is shown.
		/// </summary>
		public static void Display()
		{
			isVisible = !isVisible;
			gtLogger.Log("console", isVisible ? "shown" : "hidden");
			WELBEREXDebugConsoleView.Show(isVisible);
		}

		/// <summary>
		/// Runs a line typed into the console and gives its answer.
		/// </summary>
		public static string Submit(string line)
		{
			string answer = interpreter.Execute(line);
			gtLogger.Log("console", "> {0}\n{1}", line, answer);
			return answer;
		}
	}
}
