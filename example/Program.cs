/*
 * The start: plays the host's part for the game's scripts. It loads the farm's PlayerPrefs from
 * the file FARM_PREFS names (farm.prefs by default), builds the scene, runs the frame loop for a
 * few simulated seconds, prints the state the game keeps and saves the PlayerPrefs back, so that
 * the next start continues the same farm.
 */
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        PlayerPrefs.file = Environment.GetEnvironmentVariable("FARM_PREFS") ?? "farm.prefs";
        Scene.Build();
        Host.Run(5f, 0.5f);
        Console.WriteLine(Scene.Report());
        PlayerPrefs.Save();
    }
}
