using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the game's scene, calls each script's Start, then fires the button
/// events read from standard input, one a line: a method's name and its one argument, if any.
/// </summary>
public static class Program
{
    public static List<MonoBehaviour> BuildScene()
    {
        GameObject.scene.Clear();
        List<MonoBehaviour> scripts = new List<MonoBehaviour>();

        CardSystem deck = new GameObject("Deck").AddComponent<CardSystem>();
        deck.endOfDeck = new GameObject("RefreshButton");
        deck.endOfDeck.AddComponent<Animator>();
        deck.cardArr = new GameObject[10];
        for(int i = 0; i < deck.cardArr.Length; i++)
        {
            deck.cardArr[i] = new GameObject("Card" + (i + 1), false);
            deck.cardArr[i].tag = "card";
        }
        scripts.Add(deck);

        GameObject scorecardObj = new GameObject("Scorecard");
        scorecardObj.AddComponent<Animator>();
        ScorecardController scorecard = scorecardObj.AddComponent<ScorecardController>();
        for(int i = 0; i < 5; i++)
        {
            // As the engine's loader sets a [SerializeField] field, private or not.
            TextMeshProUGUI label = new GameObject("Team" + i).AddComponent<TextMeshProUGUI>();
            typeof(ScorecardController).GetField("teamText" + i, BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(scorecard, label);
        }
        scorecard.clickPanelObj = new GameObject("ClickPanel");
        scripts.Add(scorecard);

        GameObject rulesetObj = new GameObject("Ruleset");
        rulesetObj.AddComponent<Animator>();
        scripts.Add(rulesetObj.AddComponent<rulesetController>());
        scripts.Add(new GameObject("SceneTransition").AddComponent<SceneTransition>());
        scripts.Add(new GameObject("AdLoader").AddComponent<AdLoader>());

        // A Start that returns IEnumerator is a coroutine: it runs to its first yield, then a step a frame,
        // unless it yields a WaitUntil whose predicate is still false; frames run until every one has finished.
        List<IEnumerator> routines = new List<IEnumerator>();
        foreach(MonoBehaviour script in scripts)
        {
            if(script.GetType().GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, null) is IEnumerator routine && routine.MoveNext())
            {
                routines.Add(routine);
            }
        }
        while(routines.Count > 0)
        {
            Time.frameCount++;
            routines.RemoveAll(routine => (!(routine.Current is WaitUntil wait) || wait.predicate()) && !routine.MoveNext());
        }
        return scripts;
    }

    public static void Main()
    {
        List<MonoBehaviour> scripts = BuildScene();
        string line;
        while((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2);
            if(words[0] == "")
            {
                continue;
            }
            MonoBehaviour target = scripts.Find(script => Button(script, words[0]) != null);
            if(target == null)
            {
                Console.WriteLine("no script has " + words[0]);
                continue;
            }
            MethodInfo method = Button(target, words[0]);
            method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { words.Length > 1 ? words[1] : null });
        }
    }

    // A public method that the script's own class declares, as a button's click event names it.
    private static MethodInfo Button(MonoBehaviour script, string name)
    {
        return script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
    }
}
