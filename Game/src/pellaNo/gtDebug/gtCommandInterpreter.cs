using System;
using System.Collections.Generic;
using System.Text;

namespace pellaNo.gtDebug
{
	/// <summary>
	/// Runs debug commands typed as one line: the first word names the command, the words after
	/// it (split at runs of spaces) are its arguments. A command is called with the hash of its
	/// name and the arguments, and its answer is the line's result.
	/// </summary>
	public class gtCommandInterpreter
	{
		public delegate string DebugCommandCallback(int commandName, string[] args);

		private class SCommand
		{
			public string name;
			public string help;
			public DebugCommandCallback callback;
		}

		/// <summary>
		/// Lists every command with its help text.
		/// </summary>
		public const string kHelpCommand = "help";

		private Dictionary<int, SCommand> commands = new Dictionary<int, SCommand>();

		/// <summary>
		/// A command added again under the same name replaces the earlier one.
		/// </summary>
		public void AddCommand(string name, string help, DebugCommandCallback callback)
		{
			if (string.IsNullOrEmpty(name) || callback == null)
			{
				return;
			}
			commands[gtHelpers.Hash(name)] = new SCommand { name = name, help = help, callback = callback };
		}

		public string Execute(string line)
		{
			string[] words = (line ?? string.Empty).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				return string.Empty;
			}

			string[] args = new string[words.Length - 1];
			Array.Copy(words, 1, args, 0, args.Length);

			int commandName = gtHelpers.Hash(words[0]);
			SCommand command;
			if (commands.TryGetValue(commandName, out command))
			{
				return command.callback(commandName, args);
			}
			if (words[0] == kHelpCommand)
			{
				return Help();
			}
			return string.Format("Unknown command \"{0}\". Type \"{1}\" for the list.", words[0], kHelpCommand);
		}

		private string Help()
		{
			StringBuilder text = new StringBuilder();
			foreach (SCommand command in commands.Values)
			{
				text.AppendLine(command.name + " - " + command.help);
			}
			return text.ToString();
		}
	}
}
