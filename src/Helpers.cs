/*
 * Runs the console side of a two-player tic-tac-toe game on a 3x3 string board whose cells start
 * as the digits 1 to 9 and are overwritten with O or X. Each move method reads a square number and
 * asks ValidateMove to claim it in a separate nine-slot int array of free squares. It then writes
 * the mark, clears the console and redraws the board with PrintArray. CheckCompletion scans the
 * board for three equal marks in a line and announces the winner. The caller owns both the board
 * and the free-square array, and they are changed in place, so the same pair must be passed to
 * every move of one game.
 */
using System;

namespace TIC_TAC_TOE
{
    class Helpers
    {

        /// <summary>
        /// foreach over a two-dimensional array visits cells in row-major order, so counter runs 0
        /// to 8: 0-2 are the top row, 3-5 the middle and 6-8 the bottom. Cells 2, 5 and 8 end a row
        /// and get no trailing bar. Cells 3 and 6 start a new row and first print the separator
        /// line. The layout only works for a 3x3 array.
        /// </summary>
        public static void PrintArray(string[,] array)
        {

            var counter = 0;

            foreach (var item in array)
            {

                if (counter == 3)
                {
                    Console.WriteLine("\n\t__________________");
                    Console.WriteLine("\n");
                    Console.Write("\t" + item + "   |");
                }
                else if (counter == 2)
                {
                    Console.Write("\t" + item);
                }
                else if (counter == 5)
                {
                    Console.Write("\t" + item);
                }
                else if (counter == 8)
                {
                    Console.Write("\t" + item);
                }
                else if (counter == 6)
                {

                    Console.WriteLine("\n\t__________________");
                    Console.WriteLine("\n");
                    Console.Write("\t" + item + "   |");
                }
                else
                {

                    Console.Write("\t" + item + "   |");
                }

                counter++;
            }
        }
        /// <summary>
        /// Keeps prompting player 1 until a square is accepted, then writes O there and redraws the
        /// board. An unparsable entry and a number that ValidateMove rejects both restart the loop
        /// without touching the board.
        /// </summary>
        public static void MakeAMoveO(string[,] array2D, int[] answerArray)
        {
            while (true)
            {
                Console.WriteLine("\n\t");
                Console.WriteLine("\tChoose a number PLAYER 1");
                var playerInput = 0;
                if (int.TryParse(Console.ReadLine(), out playerInput))
                {
                    // ValidateMove turns any out-of-range or already taken number into 10, which
                    // falls to the default case. When a number is valid, answerArray has already
                    // marked it as used by this point.
                    playerInput = ValidateMove(answerArray, playerInput);
                    switch (playerInput)
                    {
                        // Square numbers map row-major to cells: n goes to row (n-1)/3, column
                        // (n-1)%3, so 6 goes to [1,2].
                        case 1:
                            array2D[0, 0] = "O";
                            break;
                        case 2:
                            array2D[0, 1] = "O";
                            break;
                        case 3:
                            array2D[0, 2] = "O";
                            break;
                        case 4:
                            array2D[1, 0] = "O";
                            break;
                        case 5:
                            array2D[1, 1] = "O";
                            break;
                        case 6:
                            array2D[1, 2] = "O";
                            break;
                        case 7:
                            array2D[2, 0] = "O";
                            break;
                        case 8:
                            array2D[2, 1] = "O";
                            break;
                        case 9:
                            array2D[2, 2] = "O";
                            break;
                        default:
                            Console.WriteLine("This move cannot be used");
                            // Inside a switch, continue restarts the enclosing while loop, so the
                            // player is asked again.
                            continue;
                    }
                    // Reached only after a case has written a mark, and leaves the prompt loop.
                    break;
                }
                else
                {
                    Console.WriteLine("Input must be a number from the table given... \n\t");
                    continue;
                }
            }
            // Clearing first means only the current board stays on screen.
            Console.Clear();
            Console.WriteLine();
            PrintArray(array2D);
        }
        /// <summary>
        /// Same flow as MakeAMoveO for player 2, writing X. It must get the same answerArray so
        /// that a square taken by either player is refused to the other.
        /// </summary>
        public static void MakeAMoveX(string[,] array2D, int[] answerArray)
        {
            while (true)
            {
                Console.WriteLine("\n\t");
                Console.WriteLine("\tChoose a number PLAYER 2");
                var playerInput = 0;
                if (int.TryParse(Console.ReadLine(), out playerInput))
                {

                    playerInput = ValidateMove(answerArray, playerInput);
                    // Same row-major mapping as the O version: 1-3 top row, 4-6 middle, 7-9
                    // bottom.
                    switch (playerInput)
                    {

                        case 1:
                            array2D[0, 0] = "X";
                            break;
                        case 2:
                            array2D[0, 1] = "X";
                            break;
                        case 3:
                            array2D[0, 2] = "X";
                            break;
                        case 4:
                            array2D[1, 0] = "X";
                            break;
                        case 5:
                            array2D[1, 1] = "X";
                            break;
                        case 6:
                            array2D[1, 2] = "X";
                            break;
                        case 7:
                            array2D[2, 0] = "X";
                            break;
                        case 8:
                            array2D[2, 1] = "X";
                            break;
                        case 9:
                            array2D[2, 2] = "X";
                            break;
                        default:
                            Console.WriteLine("This move cannot be used");
                            continue;
                    }
                    break;
                }
                else
                {
                    Console.WriteLine("Input must be a number from the table given...\n\t");
                    continue;
                }

            }
            Console.Clear();
            Console.WriteLine();
            PrintArray(array2D);
        }
        /// <summary>
        /// Returns false when a line is complete and true when play can go on, so the result means
        /// "continue", not "won". It checks the three rows, then the three columns, then both
        /// diagonals, and announces only the first full line it finds. Unplayed cells hold distinct
        /// digits, so three equal cells in a line can only be three O or three X marks.
        /// </summary>
        public static bool CheckCompletion(string[,] array2D)
        {

            if (array2D[0, 0].Equals(array2D[0, 1]) && array2D[0, 0].Equals(array2D[0, 2]))
            {
                // A completed line holds one mark, so anything that is not O here is X. For
                // example, a top row of O,O,O prints O WINS and returns false.
                if (array2D[0, 0].Equals("O"))
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tO WINS");
                    return false;
                }
                else
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tX WINS");
                    return false;
                }


            }
            else if (array2D[1, 0].Equals(array2D[1, 1]) && array2D[1, 0].Equals(array2D[1, 2]))
            {
                if (array2D[1, 0].Equals("O"))
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tO WINS");
                    return false;
                }
                else
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tX WINS");
                    return false;
                }


            }
            else if (array2D[2, 0].Equals(array2D[2, 1]) && array2D[2, 0].Equals(array2D[2, 2]))
            {
                if (array2D[2, 0].Equals("O"))
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tO WINS");
                    return false;
                }
                else
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tX WINS");
                    return false;
                }


            }
            else if (array2D[0, 0].Equals(array2D[1, 0]) && array2D[0, 0].Equals(array2D[2, 0]))
            {
                if (array2D[0, 0].Equals("O"))
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tO WINS");
                    return false;
                }
                else
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tX WINS");
                    return false;
                }


            }
            else if (array2D[0, 1].Equals(array2D[1, 1]) && array2D[0, 1].Equals(array2D[2, 1]))
            {
                if (array2D[0, 1].Equals("O"))
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tO WINS");
                    return false;
                }
                else
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tX WINS");
                    return false;
                }


            }
            else if (array2D[0, 2].Equals(array2D[1, 2]) && array2D[0, 2].Equals(array2D[2, 2]))
            {
                if (array2D[0, 2].Equals("O"))
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tO WINS");
                    return false;
                }
                else
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tX WINS");
                    return false;
                }


            }
            else if (array2D[0, 0].Equals(array2D[1, 1]) && array2D[0, 0].Equals(array2D[2, 2]))
            {
                if (array2D[0, 0].Equals("O"))
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tO WINS");
                    return false;
                }
                else
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tX WINS");
                    return false;
                }


            }
            else if (array2D[2, 0].Equals(array2D[1, 1]) && array2D[2, 0].Equals(array2D[0, 2]))
            {
                if (array2D[2, 0].Equals("O"))
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tO WINS");
                    return false;
                }
                else
                {

                    Console.WriteLine("\nWinner winner chicken dinner!!! \n ----------------------------\n \tX WINS");
                    return false;
                }


            }
            else

                return true;


        }
        /// <summary>
        /// Claims a square in the shared free-square array, where slot n-1 holds n while square n
        /// is free and 10 once it is taken. It returns the number itself on success and 10
        /// otherwise; no move case handles 10, so callers treat it as a refusal. For example, with
        /// a fresh array, 5 finds moves[4]==5, stores 10 and returns 5; asking for 5 again finds 10
        /// and returns 10.
        /// </summary>
        public static int ValidateMove(int[] moves, int number)
        {
            // The range check comes first so that moves[number-1] cannot go out of bounds. 0,
            // negatives and anything above the array length (9) are refused.
            if (number > 0 && number <= moves.Length)
            {
                if (moves[number-1] == number )
                {
                    // This write is the only record of a used square, and Main's draw check relies
                    // on every slot becoming 10.
                    moves[number-1] = 10;
                    return number;
                }
                else
                {
                    return 10;
                }
            }
            else
            {
                return 10;
            }
        }
        /// <summary>
        /// Prints fixed ASCII art; Main shows it at the end of every game, draws included.
        /// </summary>
        public static void ChickenDinner()
        {
            Console.WriteLine("                 ,.");
            Console.WriteLine("                (\\(\\)");
            Console.WriteLine("                ;  o >");
            Console.WriteLine(" {'-.          /  (_)");
            Console.WriteLine(" '={'-.______/'    |");
            Console.WriteLine("  '-{ /     _=''   |");
            Console.WriteLine("   '={  _= =  _/   /");
            Console.WriteLine("      ''  .-'    /'");
            Console.WriteLine("       {'-,__.'===,_");
            Console.WriteLine("        //'       `\\");
            Console.WriteLine("       //'       ");
            Console.WriteLine("      `'=       ");
        }

        /// <summary>
        /// Returns the very array passed in, with no copy and no change, so the board it gives back
        /// is in whatever state that array holds.
        /// </summary>
        public static string[,] ResetArray(string[,] arrayReset)
        {
            return arrayReset;
        }

        /// <summary>
        /// Likewise returns its argument unchanged, so the result is the same free-square array
        /// instance the caller passed.
        /// </summary>
        public static int[] ResetValidatorArray(int[] resetTOArray)
        {
            return resetTOArray;
        }
    }
}
