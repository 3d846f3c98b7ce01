/*
 * Provides string extension methods for searching, regex matching and extraction, slicing,
 * padding, hex hashing, casing, repetition and character counting. No method keeps state between
 * calls. ToUpperWord builds on ToUpperFirst, which builds on Left, and the dictionary overload of
 * CharCount calls the single-character overload once per distinct character. Left, Right and Hash
 * return null on failure instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace LansaNor.NET.Extensions.IO
{
    public static class XtString
    {
        /// <summary>
        /// Returns one first position per entry in values, in the same order, with -1 for a
        /// character that is absent; repeated entries give repeated results.
        /// </summary>
        public static int[] IndexOf (this string input, char[] values)
        {
            List<int> retval = new List<int>();
            foreach(char chr in values) retval.Add(input.IndexOf(chr));
            return retval.ToArray();
        }

        public static bool Match (this string input, string pattern) {
            Regex regex = new Regex(pattern);
            return regex.IsMatch(input);
        }

        /// <summary>
        /// When nothing matches, the result is a one-element array holding the whole input rather
        /// than an empty array, so a length-one result can mean either case.
        /// </summary>
        public static string[] Fetch (this string input, string pattern, RegexOptions options = RegexOptions.None) {
            Regex regex = new Regex(pattern, options);
            if (regex.IsMatch(input)) {
                List<string> matches = new List<string>();
                foreach (Match match in regex.Matches(input)) matches.Add(match.Value);
                return matches.ToArray();
            } else return new string[1] { input };
        }

        public static string Reverse (this string input) {
            char[] charArray = input.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }

        public static string Left (this string input, int length) {
            try
            {
                // A length above input.Length, a negative length that makes Substring throw, and a
                // null input are all caught and give null.
                if (length > input.Length) throw new ArgumentOutOfRangeException("length of substring must be equal or lower then base string length");
                return input.Substring(0, length);
            }
            catch (Exception) {
                return null;
            }
        }

        public static string Right (this string input, int length) {
            try
            {
                if (length > input.Length) throw new ArgumentOutOfRangeException("length of substring must be equal or lower then base string length");
                // Takes the last length characters: for "abcde" and 2, Substring(3) gives "de".
                return input.Substring(input.Length - length);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string FormatFill (this string input, int length, char fill, bool pre = true) {
          try
          {
              // A shorter length throws to the caller. An equal length adds nothing. For "ab",
              // length 5 and '*', the result is "***ab" when pre is true and "ab***" otherwise.
              if (length < input.Length) throw new ArgumentOutOfRangeException("length has to be longer than string length");
              string additions = new string(fill, length - input.Length);
              return pre ? additions + input : input + additions;
          }
          catch (Exception){ throw; }
        }

        public static string Hash(this string input, string algotype, Encoding encoding = null)
        {
            if (encoding == null) encoding = Encoding.UTF8;
            try
            {
                StringBuilder sb = new StringBuilder();
                // Upper-casing makes the name case-insensitive, so "sha256" selects SHA-256.
                string algo = algotype.ToUpper();
                byte[] hash;
                switch (algo)
                {
                    case "MD5":
                        using (HashAlgorithm md5 = MD5.Create())
                        {
                            hash = md5.ComputeHash(encoding.GetBytes(input));
                        }
                        break;
                    case "SHA1":
                        using (HashAlgorithm sha1 = SHA1.Create())
                        {
                            hash = sha1.ComputeHash(encoding.GetBytes(input));
                        }
                        break;
                    case "SHA256":
                        using (HashAlgorithm sha256 = SHA256.Create())
                        {
                            hash = sha256.ComputeHash(encoding.GetBytes(input));
                        }
                        break;
                    case "SHA384":
                        using (HashAlgorithm sha384 = SHA384.Create())
                        {
                            hash = sha384.ComputeHash(encoding.GetBytes(input));
                        }
                        break;
                    case "SHA512":
                        using (HashAlgorithm sha512 = SHA512.Create())
                        {
                            hash = sha512.ComputeHash(encoding.GetBytes(input));
                        }
                        break;
                    default:
                        // This exception is caught below like any other failure: it is printed to
                        // the console, and the method returns null.
                        throw new Exception("algorithm " + algo + " not supported");
                }
                // Each byte becomes two uppercase hex digits, so an MD5 result is 32 characters
                // long and a SHA-256 result is 64.
                foreach (byte value in hash) sb.Append(value.ToString("X2"));
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return null;
            }
        }

        public static string ToUpperWord (this string input)
        {
            // Each run of letters matched by [a-z] ignoring case is capitalised, and the rest of
            // the run is lowered, so "hELLO wORLD" becomes "Hello World". Other characters split
            // runs and stay as they are.
            return Regex.Replace(input, @"[a-z]+", match => match.Value.ToUpperFirst(), RegexOptions.IgnoreCase);
        }

        public static string ToUpperFirst (this string input)
        {
            // Needs a non-empty input: for an empty one, Left(1) yields null and ToUpper throws.
            // Matches passed in from ToUpperWord always hold at least one letter.
            string first = input.Left(1).ToUpper();
            string lower = input.Substring(1).ToLower();
            return first + lower;
        }

        public static void Clone (this string input, out string s) {
            s = input;
        }

        public static string Duplicate(this string input, int duplicates, string separator = "")
        {
          // duplicates counts the extra copies: "ab" with 2 and "-" gives "ab-ab-ab". Zero or a
          // negative count returns input unchanged.
          if (duplicates < 1) return input;
          string retval = input;
          for (int i = 0; i < duplicates; i++) retval = retval + separator + input;
          return retval;
        }

        public static Dictionary<char, int> CharCount (this string input, char[] chars = null)
        {
              // Without chars, every distinct character of input is counted, so "hello" gives h=1,
              // e=1, l=2, o=1. Listed characters that never occur map to 0.
              if (chars == null) chars = input.ToCharArray();
              Dictionary<char, int> result = new Dictionary<char, int>();
              try
              {
                    foreach (char chr in chars)
                    {
                        // Skips characters already counted, so repeats in chars neither throw on
                        // Add nor get counted twice.
                        if (result.ContainsKey(chr)) continue;
                        result.Add(chr, input.CharCount(chr));
                    }
                    return result;
              }
              catch (Exception){ throw; }
          }

          public static int CharCount (this string input, char chr)
          {
              int result = 0;
              // Scans the whole string, so the dictionary overload makes one full pass per
              // distinct character.
              try { result = input.Count(c => c == chr); }
              catch(Exception){ throw; }
              return result;
          }
    }
}
