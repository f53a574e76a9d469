using System;

// The start: does the engine's part of a run. Until the game's classes are in the build
// (see README), it can only say so.
public static class Program
{
    public static int Main(string[] args)
    {
        Console.WriteLine("The first scene (Login) is not in the build yet: see README, 'Left out of the build'.");
        return 1;
    }
}
