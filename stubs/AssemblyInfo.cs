// The player does the engine's part (making scenes, reading parts without adding blank ones).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Player")]
