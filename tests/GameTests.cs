/*
 * These xUnit tests drive Game by hand: each test's constructor builds a fresh scene with
 * Player.Load and runs Frame(0) so that Start has run, time moves on only by the deltaTime passed
 * to Frame, and answers arrive as whole lines through Player.Type.
 */
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using Xunit;
using static UnityEngine.MonoBehaviour;

public class GameTests
{
    readonly Game game;
    readonly InputField input;

    public GameTests()
    {
        (game, input) = Player.Load();
        Frame(0);
    }

    [Fact]
    public void Start() => Assert.Equal("lives = 10    score = 0", game.scorebox.text);

    [Fact]
    public void Spawn()
    {
        // Spawning needs between 1.9 and 2.1 seconds: there is no circle after 1.9, and there is
        // one after 0.2 more.
        Frame(1.9f);
        Assert.Empty(game.circles);
        Frame(0.2f);
        Assert.Single(game.circles);
    }

    [Fact]
    public void Equations()
    {
        Frame(400);
        // A zero-length frame runs Start on the circles spawned in the frame before, because Frame
        // lists its behaviours before Update adds new ones.
        Frame(0);
        var operators = game.circles.Select(circle =>
        {
            var sum = Regex.Match(circle.GetComponentInChildren<TMP_Text>().text, @"^(\d+)([-+*/])(\d+)=$").Groups;
            int a = int.Parse(sum[1].Value), b = int.Parse(sum[3].Value);
            Assert.Equal(sum[2].Value switch { "+" => a + b, "-" => a - b, "*" => a * b, _ => 1.0 * a / b }, circle.GetComponentInChildren<Equation>().answer);
            return sum[2].Value;
        });
        Assert.Equal(4, operators.Distinct().Count());
    }

    [Fact]
    public void Fall()
    {
        Frame(2.1f);
        // From y = -18 the circle falls to -19.5 in 0.5 s, and the next 0.5 s removes it, which
        // leaves only the game and input objects and costs one life.
        game.circles[0].transform.position = new(0, -18, 0);
        Frame(0.5f);
        Assert.Equal(-19.5f, game.circles[0].transform.position.y);
        Frame(0.5f);
        Assert.Empty(game.circles);
        Assert.Equal(2, GameObject.scene.Count);
        Assert.Equal("lives = 9    score = 0", game.scorebox.text);
    }

    [Fact]
    public void Answer()
    {
        Frame(2.1f);
        Frame(0);
        var answer = game.circles[0].GetComponentInChildren<Equation>().answer;
        // Empty, non-numeric and wrong lines must all leave the circle in place.
        foreach (var line in new[] { "", "abc", $"{answer + 1}" })
            Player.Type(input, line);
        Assert.Single(game.circles);
        Player.Type(input, $"{answer}");
        Assert.Empty(game.circles);
        Assert.Equal("lives = 10    score = 1", game.scorebox.text);
        Assert.True(input.text.focused);
    }

    [Fact]
    public void GameOver()
    {
        game.Lives = 1;
        Frame(2.1f);
        Frame(30);
        Frame(10);
        Player.Type(input, "1");
        Assert.Empty(game.circles);
        Assert.Equal("Game Over", input.text.text);
        Assert.False(input.text.enabled || input.text.focused);
    }
}
