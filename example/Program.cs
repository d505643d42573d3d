using System;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part. It builds the scenes, opens build index 0 as the game starts, then takes
/// one command a line from standard input until quit, the end of the input, or Application.Quit().
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.LoadLevel(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                if (!Commands.Execute(line.Trim())) break;
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e is System.Reflection.TargetInvocationException t ? t.InnerException : e));
            }
        }
    }
}
