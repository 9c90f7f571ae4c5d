/*
 * Runs the built game as its own process, types scripted moves into it and checks what it prints
 * for a win, a draw, a second game and refused input. Every script ends with a no answer and a
 * blank line for the final key press, so the game can exit by itself. The expected text shows
 * player 1 plays O.
 */
using System.Diagnostics;
using System.Linq;
using Xunit;

namespace TIC_TAC_TOE.Tests
{
    public class GameTests
    {
        // Starts the built game as users run it, types the lines and returns all it printed.
        // A run still going after five seconds is killed and fails.
        private static string Play(params string[] lines)
        {
            // Starts the assembly that holds Helpers through the dotnet host, so the game's own
            // entry point runs.
            var start = new ProcessStartInfo("dotnet", typeof(Helpers).Assembly.Location)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using var game = Process.Start(start)!;
            // Reading begins before any input is written, so a full output pipe cannot stall the
            // game while it is being fed.
            var output = game.StandardOutput.ReadToEndAsync();
            game.StandardInput.Write(string.Join("\n", lines) + "\n");
            // Closing input means the game gets no lines past the script; if it keeps asking, the
            // timeout below ends the run.
            game.StandardInput.Close();
            if (!game.WaitForExit(5000))
            {
                game.Kill(true);
                Assert.Fail("The game did not end.");
            }
            return output.Result;
        }

        [Fact]
        public void StartThenOWinsAndNQuits()
        {
            // O takes 1, 2 and 3 while X takes 4 and 5, then N declines another game.
            var output = Play("1", "4", "2", "5", "3", "N", "");

            Assert.StartsWith("\n\t1   |\t2   |\t3\n\t__________________", output.Replace("\r", ""));
            Assert.Contains("Choose a number PLAYER 1", output);
            Assert.Contains("Choose a number PLAYER 2", output);
            Assert.Contains("\tO WINS", output);
            Assert.DoesNotContain("X WINS", output);
            Assert.Contains("{'-,__.'===,_", output);
            Assert.EndsWith("Thanks for playing!!!\n any key to quit\n", output.Replace("\r", ""));
        }

        [Fact]
        public void XWinsThenGoAgainStartsAnEmptyBoard()
        {
            // X wins on 7, 5 and 3 while O holds 1, 2 and 9; lowercase y and n are accepted too.
            var output = Play("1", "7", "2", "5", "9", "3", "y", "1", "4", "2", "5", "3", "n", "");

            var again = output.IndexOf("Excellent");
            Assert.InRange(output.IndexOf("\tX WINS"), 0, again);
            Assert.Contains("\t1   |\t2   |\t3", output.Substring(again));
            // No refusals means squares 1 to 5 were free again in the second game.
            Assert.DoesNotContain("This move cannot be used", output);
            Assert.Contains("\tO WINS", output.Substring(again));
            Assert.Contains("Thanks for playing!!!", output);
        }

        [Fact]
        public void FullBoardWithNoLineIsADraw()
        {
            // O on 1, 3, 4, 8, 9 and X on 2, 5, 6, 7 fill the board without a line.
            var output = Play("1", "2", "3", "5", "4", "6", "8", "7", "9", "N", "");

            Assert.InRange(output.IndexOf("It's a draw!!!"), 0, output.IndexOf("Do you want to go again?"));
            Assert.DoesNotContain("WINS", output);
            Assert.Contains("Thanks for playing!!!", output);
        }

        [Fact]
        public void BadMovesAskTheSamePlayerAgain()
        {
            var output = Play("abc", "0", "10", "1", "1", "4", "2", "5", "3", "N", "");

            // Keeps only prompts and refusals, so their order shows who is asked after each: abc,
            // 0 and 10 for player 1, then the taken 1 for player 2.
            var said = output.Split('\n')
                .Where(line => line.Contains("PLAYER") || line.StartsWith("Input must") || line.StartsWith("This move"))
                .Select(line => line.Trim());
            Assert.Equal(new[]
            {
                "Choose a number PLAYER 1", "Input must be a number from the table given...",
                "Choose a number PLAYER 1", "This move cannot be used",
                "Choose a number PLAYER 1", "This move cannot be used",
                "Choose a number PLAYER 1", "Choose a number PLAYER 2", "This move cannot be used",
                "Choose a number PLAYER 2", "Choose a number PLAYER 1", "Choose a number PLAYER 2",
                "Choose a number PLAYER 1"
            }, said);
            // X's rejected 1 left O's square alone, so O's 1, 2, 3 still make a line.
            Assert.Contains("\tO   |\tO   |\tO", output);
        }
    }
}
