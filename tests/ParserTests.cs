/*
 * Checks RobotSelectionToList on ranges written with "to" or "A", steps written with By or K,
 * doubled spaces, a zero step and a bare K.
 */
using System.Collections.Generic;
using Xunit;

namespace HelperControls.Tests
{
    public class ParserTests
    {
        [Theory]
        [InlineData("1to5 8", new[] { 1, 2, 3, 4, 5, 8 })]
        [InlineData("2A4", new[] { 2, 3, 4 })]
        [InlineData("1to9By4", new[] { 1, 5, 9 })]
        [InlineData("2to8K3", new[] { 2, 5, 8 })]
        [InlineData("3  7", new[] { 3, 7 })]
        [InlineData("1to9By0 4", new[] { 4 })]
        [InlineData("K2", new[] { 2 })]
        public void RobotSelectionBecomesAList(string selection, int[] expected)
        {
            // The 42 is missing from every expected list, so the call must clear the list before
            // filling it.
            var list = new List<int> { 42 };
            Parser.RobotSelectionToList(selection, list);
            Assert.Equal(expected, list);
        }
    }
}
