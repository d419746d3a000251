/*
 * The constructor resets the engine and points persistentDataPath at a random temp folder, which
 * Dispose deletes with its contents. The two helpers locate the project folder and capture console
 * output.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Each test starts with an empty scene, a new player's state and its own data folder.
/// </summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    protected EngineTest()
    {
        Engine.Reset();
        Application.persistentDataPath = dataPath;
    }

    public void Dispose()
    {
        if (Directory.Exists(dataPath))
        {
            Directory.Delete(dataPath, true);
        }
    }

    protected static string ProjectFolder([CallerFilePath] string testFile = "")
    {
        // CallerFilePath supplies the caller's compile-time path, and two steps up from tests/X.cs
        // reach the project root.
        return Path.GetDirectoryName(Path.GetDirectoryName(testFile));
    }

    protected static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return writer.ToString();
    }
}
