/*
 * Runs a few XtString extension methods on one fixed sample string and collects their results in a
 * dictionary, keyed by a label for each call.
 */
using System.Collections.Generic;

namespace LansaNor.NET.Extensions.IO {
  public class Dummy {
    private static string DummyString = "Hallo Welt!";
    /// <summary>
    /// Pads the sample string with five leading tab characters.
    /// </summary>
    private string filledString = XtString.FormatFill(DummyString, DummyString.Length + 5, '\t');
    public Dictionary<string, object> GetExample () {
      Dictionary<string, object> dict = new Dictionary<string, object>();
      // For "Hallo Welt!" this yields the positions 1 and 7.
      dict.Add("IndexOf(char[] values)", XtString.IndexOf(DummyString, new char[] { 'a', 'e' }));
      dict.Add("Match(string pattern)", XtString.Match(DummyString, "Welt"));
      dict.Add("Reverse()", XtString.Reverse(DummyString));
      return dict;
    }
  }
}
