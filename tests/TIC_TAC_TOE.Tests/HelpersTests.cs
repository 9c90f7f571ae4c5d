/*
 * Calls Helpers directly: CheckCompletion returns false once a row, column or diagonal is filled
 * and true otherwise, and ValidateMove returns the chosen number when it is free and 10 when it is
 * taken or out of range.
 */
using Xunit;

namespace TIC_TAC_TOE.Tests
{
    public class HelpersTests
    {
        /// <summary>
        /// A new board for each call keeps tests from sharing marks.
        /// </summary>
        private static string[,] Board() =>
            new string[3, 3] { { "1", "2", "3" }, { "4", "5", "6" }, { "7", "8", "9" } };

        [Theory]
        [InlineData(1, 2, 3)]
        [InlineData(4, 5, 6)]
        [InlineData(7, 8, 9)]
        [InlineData(1, 4, 7)]
        [InlineData(2, 5, 8)]
        [InlineData(3, 6, 9)]
        [InlineData(1, 5, 9)]
        [InlineData(7, 5, 3)]
        public void CheckCompletionEndsTheGameOnEachLine(int a, int b, int c)
        {
            var board = Board();
            foreach (var square in new[] { a, b, c })
                board[(square - 1) / 3, (square - 1) % 3] = "X";

            Assert.False(Helpers.CheckCompletion(board));
        }

        [Fact]
        public void CheckCompletionGoesOnWithNoLine()
        {
            var board = new string[3, 3] { { "O", "X", "O" }, { "O", "X", "X" }, { "X", "O", "O" } };

            Assert.True(Helpers.CheckCompletion(board));
        }

        [Fact]
        public void ValidateMoveTakesAFreeSquareOnce()
        {
            var moves = new int[9] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

            Assert.Equal(5, Helpers.ValidateMove(moves, 5));
            // The first call took 5, so the same number is now refused.
            Assert.Equal(10, Helpers.ValidateMove(moves, 5));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(10)]
        public void ValidateMoveRefusesNumbersOutOfRange(int number)
        {
            var moves = new int[9] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

            Assert.Equal(10, Helpers.ValidateMove(moves, number));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, moves);
        }
    }
}
