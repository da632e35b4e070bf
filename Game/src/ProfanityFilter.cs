/*
 * Masks listed words in chat text with asterisks. The constructor turns each BadWord entry's
 * wildcard text into a regex, and CensorText applies every pattern in turn, ignoring case,
 * replacing each match with as many stars as it has characters.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

using AppProtos;

public class ProfanityFilter
{
    public List<string> CensoredWords {get; private set;}
        
    public ProfanityFilter(List<FilteredWord> censoredWords)
    {
        this.CensoredWords = new List<string> ();
                
        for (int i = 0; i < censoredWords.Count; i++) 
        {
			// Entries of any other type are skipped.
			if (censoredWords[i].type == FilteredWord.Type.BadWord){
				string clensoredWord = this.ToRegexPattern(censoredWords[i].regexWord, censoredWords[i].wholeWord);
				CensoredWords.Add (clensoredWord);
			}
        }
    }
    
    public string CensorText(string text)
    {
        if (text == null) {
            throw new ArgumentNullException ("text");
        }
                
        string censoredText = text;
        
        int count = this.CensoredWords.Count;
        for (int i = 0; i < count; i++) {
            string pattern = this.CensoredWords [i];
            // Patterns run in list order on the already censored text, and the result keeps the
            // input's length.
            censoredText = Regex.Replace(censoredText, pattern, StarCensoredMatch, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }
        
        return censoredText;
    }


    private static string StarCensoredMatch(Match m)
    {
        string word = m.Captures[0].Value;
        return new string('*', word.Length);
    }
    
    private string ToRegexPattern(string wildcardSearch, bool isWholeWord)
    {
        // Example: "fo?o*" escapes to "fo\?o\*" and becomes "fo\wo\w*", where ? stands for one
        // letter, digit or underscore and * for any run of them.
        string regexPattern = Regex.Escape(wildcardSearch).Replace("\\*", "\\w*").Replace("\\?", "\\w");
        
        if (isWholeWord) {
            // The \b anchors stop a whole-word entry from matching inside a longer word.
            regexPattern = "\\b" + regexPattern + "\\b";
        }
       
        return regexPattern;
    }
}
