/*
 * Prints the start screen, then applies each input line and reprints the screen until input ends.
 */
using System;

Game game = new Game();
Console.WriteLine(game.Screen());
string action;
while ((action = Console.ReadLine()) != null)
{
    game.Do(action);
    Console.WriteLine(game.Screen());
}
