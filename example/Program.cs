// Starts the game in the main menu and plays the commands typed on standard input (see README.md).
Host.Play(System.Console.In);
