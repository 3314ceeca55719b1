// Stand-in for the Unity player, and the start.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading.Tasks;
using TMPro;
using UnityEngine;

public static class Player
{
    /// <summary>
    /// Builds the scene by hand and fills private serialized fields by reflection, where Unity
    /// would load them from a scene and prefab.
    /// </summary>
    public static (Game, InputField) Load()
    {
        var prefab = new GameObject();
        Set(prefab.AddComponent<Equation>(), "text", prefab.AddComponent<TMP_Text>());
        var game = new GameObject { tag = "GameController" }.AddComponent<Game>();
        Set(game, "circlePrefab", prefab.AddComponent<Circle>());
        game.scorebox = game.gameObject.AddComponent<TMP_Text>();
        var input = new GameObject().AddComponent<InputField>();
        game.text = input.text = input.gameObject.AddComponent<TMP_InputField>();
        input.text.ActivateInputField();
        GameObject.scene = [game.gameObject, input.gameObject];
        return (game, input);
    }

    static void Set(object target, string name, object value) =>
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    public static void Type(InputField input, string line)
    {
        if (!input.text.focused)
            return;
        input.text.text = line;
        input.text.DeactivateInputField(); // Enter ends the edit
        input.OnType();
    }

    public static void Main()
    {
        var input = Load().Item2;
        var clock = Stopwatch.StartNew();
        var line = Task.Run(Console.ReadLine);
        while (!line.Wait(20) || line.Result != null)
        {
            MonoBehaviour.Frame((float)clock.Elapsed.TotalSeconds);
            clock.Restart();
            if (line.IsCompleted)
            {
                Type(input, line.Result);
                line = Task.Run(Console.ReadLine);
            }
        }
    }
}
