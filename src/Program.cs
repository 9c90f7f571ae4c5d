/*
 * Runs repeated tic-tac-toe games at the console, building a fresh board and free-square array at
 * the start of each round. Within a round, player O and player X alternate through the Helpers
 * move methods. CheckCompletion after each move ends the round on a win, and a board with no free
 * squares after O's move ends it as a draw. After each round the user chooses to quit with N or to
 * play again.
 */
using System;

namespace TIC_TAC_TOE
{
    class Program
    {
        //Made a game of TIC_TAC_TOE feel free to play it with your friends
        private static void Main(string[] args)
        {

            while (true)
            {

                var board = new string[3, 3] { { "1", "2", "3" }, { "4", "5", "6" }, { "7", "8", "9" } };
                var emptyBoard = new string[3, 3] { { "1", "2", "3" }, { "4", "5", "6" }, { "7", "8", "9" } };

                // Slot n-1 holds n while square n is free; ValidateMove replaces it with 10 once
                // the square is taken.
                var answerArray = new int[9] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                var emptyAnswerArray = new int[9] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
           
                Console.WriteLine("");
                Helpers.PrintArray(board);

                var canContinue = true;
                var canContinueAfterO = true;
                // O always moves first, so with nine squares the ninth and last move is O's. That
                // is why the draw check sits only after O's move.
                do
                {
                    Helpers.MakeAMoveO(board, answerArray);
                    canContinueAfterO = Helpers.CheckCompletion(board);

                    if (!canContinueAfterO)
                        break;

                    // O's move has used the last free square with no line made: the game is a draw.
                    if (Array.TrueForAll(answerArray, square => square == 10))
                    {
                        Console.WriteLine("\nIt's a draw!!!");
                        break;
                    }
                    
                    Helpers.MakeAMoveX(board, answerArray);
                     // The loop ends on a win, or above on a full board.
                     canContinue = Helpers.CheckCompletion(board);

                } while (canContinue == true);

                Helpers.ChickenDinner();

                Console.WriteLine("Do you want to go again?\n Any key if yes (except N)\n Key N if no");
                var choice = Console.ReadLine();

                // Only n or N quits; any other line, including an empty one, starts another round.
                if (choice != null && (choice.ToLower() == "n"))
                {

                    Console.WriteLine("Thanks for playing!!!\n any key to quit");
                    Console.ReadLine();
                    return;
                }
                else
                {
                    board = Helpers.ResetArray(emptyBoard);
                    answerArray = Helpers.ResetValidatorArray(emptyAnswerArray);

                    Console.WriteLine("Excellent");
                }

            }

        }
    }
}
