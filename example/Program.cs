using System;

/// <summary>
/// Plays the scene from commands on standard input, one a line; see the README for the list.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var host = new Host(Console.Out);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            if (Console.IsInputRedirected)
            {
                Console.WriteLine("> " + line);
            }
            host.Run(line);
        }
    }
}
