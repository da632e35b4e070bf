using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace pellaNo.Utilities {
	[Obsolete]
	public class gtCSV {

		/// <summary>
		/// Skips names that are empty or start with '.' (hidden files). The extension match is
		/// case-sensitive, so ".CSV" is left out.
		/// </summary>
		public static List<string> Editor_GetCSVFilesFromPath(string path) {
			string[] path_items = System.IO.Directory.GetFiles(path);
			List<string> csvFiles = new List<string>();

			foreach (string path_item in path_items) {
				string extension = System.IO.Path.GetExtension(path_item);
				string filename = System.IO.Path.GetFileNameWithoutExtension(path_item);

				if (filename == string.Empty || filename[0] == '.') {
					continue;
				}

				if (extension != ".csv") {
					continue;
				}

				csvFiles.Add(path_item);
			}

			return csvFiles;
		}


		//
		// Parses the contents into the appropriate structures
		//
		public static List<List<string>> GetCSVData(string path) {
			// Returns one list per line, including empty lines, which parse to an empty list. A
			// file with no lines returns null, not an empty table.
			string[] fileData = System.IO.File.ReadAllLines(path);
			List<List<string>> tableOutput = new List<List<string>>();

			if (fileData.Length == 0) {
				gtLogger.LogError("exporters", "The file '{0}' is empty.", path);
				return null;
			}

			foreach (string line in fileData) {
				tableOutput.Add(ParseCSVLine(line));
			}

			return tableOutput;
		}

		//
		// parses the content from the TextAsset and puts it into the appropriate structures
		//
		public static List<List<string>> GetCSVDataFromTextAsset(TextAsset asset) {
			// asset must not be null. Empty text returns null, the same as an empty file on disk.
			if (String.IsNullOrEmpty(asset.text)) {
				gtLogger.LogError("exporters", "The file '{0}' is empty.", asset.name);
				return null;
			}
			System.IO.StringReader reader = new System.IO.StringReader(asset.text);
			string line;

			List<List<string>> tableOutput = new List<List<string>>();
			while ((line = reader.ReadLine()) != null) {
				tableOutput.Add(ParseCSVLine(line));
			}

			return tableOutput;
		}

		//
		// Takes an array of strings and write it to a csv column
		//
		public static string WriteArrayAsCsvColumn(string[] args) {
			// Every field is followed by a comma, including the last. For example, {"a","b,c"}
			// gives: a,"b,c",
			string ret = string.Empty;
			for (int i = 0; i < args.Length; ++i) {
				// If the string contains a comma then this will mess up the csv structure because commas
				// are also the delimiters. Solve this by putting the argument inside of quotes
				if (args[i].Contains("\"")) {
					// Writes back into the caller's array, so the passed strings are changed after
					// the call.
					args[i] = args[i].Replace("\"", "\"\"");
				}
				if (args[i].Contains(",") || args[i].Contains("\"")) {
					ret += "\"" + args[i] + "\",";
				}
				else {
					ret += args[i] + ",";
				}
			}

			return ret;
		}

		//
		// Takes given arguments and writes them in csv format.
		//
		public static string WriteCsvColumn(params string[] args) {
			return WriteArrayAsCsvColumn(args);
		}



		//
		// helper functions
		//
		private static List<string> ParseCSVLine(string line) {
			// A quote toggles quoted mode and is not copied, except that two quotes in a row
			// inside quotes give one quote. A backslash copies the next
			// character as is. Inside quotes, commas are kept as text.
			List<string> outputList = new List<string>();
			string currString = string.Empty;
			bool readIgnoreChars = false;

			for (int i = 0; i < line.Length; ++i) {
				char c = line[i];

				switch (c) {
				case ',':
					if (readIgnoreChars) {
						currString += c;
					}
					else {
						outputList.Add(currString);
						currString = string.Empty;
					}
					break;

				case '\"':
					if (readIgnoreChars && i + 1 < line.Length && line[i + 1] == '\"') {
						currString += c;
						++i;
					}
					else {
						readIgnoreChars = !readIgnoreChars;
					}
					break;

				case '\\' :
					++i;
					if (i < line.Length) {
						currString += line[i];
					}
					break;

				default:
					currString += c;
					break;
				}
			}

			if (currString != string.Empty) {
				outputList.Add(currString);
			}
			else if (line.Length > 0 && line[line.Length - 1] == ',') {
				outputList.Add(currString);
			}

			return outputList;
		}

	}
}
