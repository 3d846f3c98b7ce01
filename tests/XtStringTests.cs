/*
 * Exercises the string extension methods one behaviour per test, including edge cases such as
 * missing values, out-of-range lengths, unknown hash names, empty input and repeated characters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace LansaNor.NET.Extensions.IO.Tests
{
    public class XtStringTests
    {
        [Fact]
        public void IndexOfGivesOneEntryPerValueInOrder()
        {
            // Each requested char gets its own slot in request order: 'x' is absent so -1, and the
            // repeated 'l' yields 2 again.
            Assert.Equal(new int[] { 2, -1, 1, 2 }, "Hallo".IndexOf(new char[] { 'l', 'x', 'a', 'l' }));
        }

        [Fact]
        public void MatchTellsMatchFromMiss()
        {
            Assert.True("Hallo Welt!".Match("W.lt"));
            // Slashes are matched literally, not treated as delimiters, so /Welt/ finds nothing.
            Assert.False("Hallo Welt!".Match("/Welt/"));
        }

        [Fact]
        public void FetchReturnsEveryMatchOrTheInput()
        {
            Assert.Equal(new string[] { "1", "22" }, "a1b22".Fetch(@"\d+"));
            // Without a match the result is a one-element array holding the whole input, not an
            // empty array.
            Assert.Equal(new string[] { "abc" }, "abc".Fetch(@"\d"));
            Assert.Equal(new string[] { "B" }, "ABC".Fetch("b", RegexOptions.IgnoreCase));
        }

        [Fact]
        public void ReverseReversesTheCharacters()
        {
            Assert.Equal("cba", "abc".Reverse());
        }

        [Fact]
        public void LeftAndRightReturnSubstringOrNull()
        {
            Assert.Equal("ab", "abc".Left(2));
            Assert.Equal("bc", "abc".Right(2));
            // Lengths beyond the string or below zero give null instead of throwing.
            Assert.Null("abc".Left(4));
            Assert.Null("abc".Right(4));
            Assert.Null("abc".Left(-1));
            Assert.Null("abc".Right(-1));
        }

        [Fact]
        public void FormatFillPadsToLength()
        {
            Assert.Equal("***ab", "ab".FormatFill(5, '*'));
            Assert.Equal("ab***", "ab".FormatFill(5, '*', false));
            Assert.Equal("ab", "ab".FormatFill(2, '*'));
            // Padding only grows the string, so a target shorter than the input throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => "ab".FormatFill(1, '*'));
        }

        /// <summary>
        /// Algorithm names are matched regardless of case, as the lowercase sha512 row shows.
        /// </summary>
        [Theory]
        [InlineData("MD5", "900150983CD24FB0D6963F7D28E17F72")]
        [InlineData("SHA1", "A9993E364706816ABA3E25717850C26C9CD0D89D")]
        [InlineData("SHA256", "BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD")]
        [InlineData("SHA384", "CB00753F45A35E8BB5A03D699AC65007272C32AB0EDED1631A8B605A43FF5BED8086072BA1E7CC2358BAECA134C825A7")]
        [InlineData("sha512", "DDAF35A193617ABACC417349AE20413112E6FA4E89A97EA20A9EEEE64B55D39A2192992A274FC1A836BA3C23A3FEEBBD454D4423643CE80E2A9AC94FA54CA49F")]
        public void HashGivesUpperCaseHex(string algotype, string expected)
        {
            Assert.Equal(expected, "abc".Hash(algotype));
        }

        [Fact]
        public void HashUsesEncodingAndRejectsUnknownName()
        {
            // The encoding decides which bytes are hashed, so UTF-16 yields a different digest,
            // while an unknown algorithm name returns null.
            Assert.Equal("CE1473CF80C6B3FDA8E3DFC006ADC315", "abc".Hash("md5", Encoding.Unicode));
            Assert.Null("abc".Hash("CRC32"));
        }

        [Fact]
        public void ToUpperWordAndToUpperFirst()
        {
            Assert.Equal("Hello World", "hELLO wORLD".ToUpperWord());
            // A non-letter starts a new word: the letter after 1 is capitalised and the rest
            // lowered.
            Assert.Equal("Abc1Def", "aBC1dEF".ToUpperWord());
            Assert.Equal("Hello", "hELLO".ToUpperFirst());
            // Empty input throws because there is no first character.
            Assert.ThrowsAny<Exception>(() => "".ToUpperFirst());
        }

        [Fact]
        public void CloneGivesTheInput()
        {
            string s;
            "abc".Clone(out s);
            Assert.Equal("abc", s);
        }

        [Fact]
        public void DuplicateJoinsCopies()
        {
            Assert.Equal("ab-ab-ab", "ab".Duplicate(2, "-"));
            // The count is of extra copies: 2 gives three joined parts, and 0 gives the input
            // alone.
            Assert.Equal("ab", "ab".Duplicate(0, "-"));
        }

        [Fact]
        public void CharCountCountsEachDistinctChar()
        {
            // Repeated chars in the request collapse into one key, and chars that do not occur map
            // to 0.
            Assert.Equal(new Dictionary<char, int> { { 'l', 2 }, { 'z', 0 } }, "hello".CharCount(new char[] { 'l', 'l', 'z' }));
            Assert.Equal(new Dictionary<char, int> { { 'a', 2 }, { 'b', 1 } }, "aab".CharCount());
            Assert.Equal(2, "hello".CharCount('l'));
        }
    }
}
