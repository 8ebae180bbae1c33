using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is shared, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    private readonly List<MonoBehaviour> scripts;

    /// <summary>
    /// BuildScene does not touch Advertisement, so its state is reset here before the scene's
    /// Starts run; otherwise ads played in an earlier test would still be in played.
    /// </summary>
    public JobTests()
    {
        Advertisement.isInitialized = false;
        Advertisement.played.Clear();
        scripts = Program.BuildScene();
    }

    private T Script<T>()
    {
        // Single throws unless the scripts hold exactly one of type T.
        return scripts.OfType<T>().Single();
    }

    private static List<string> CardsOnScreen()
    {
        // The prefabs in cardArr are built with inScene false, so only dealt clones are counted,
        // in the order they came into the scene.
        return GameObject.scene.Where(obj => obj.tag == "card").Select(obj => obj.name).ToList();
    }

    private static string Label(int team)
    {
        return GameObject.scene.Find(obj => obj.name == "Team" + team).GetComponent<TextMeshProUGUI>().text;
    }

    private static string Dealt(GameObject card)
    {
        // Instantiate names the copy after the original plus "(Clone)", so this is the name a
        // dealt card shows on screen.
        return card.name + "(Clone)";
    }

    [Fact]
    public void StartDealsOneCardOfTheShuffledDeck()
    {
        CardSystem deck = Script<CardSystem>();
        Assert.Equal(10, deck.cardArr.Distinct().Count());
        Assert.Equal(new[] { Dealt(deck.cardArr[0]) }, CardsOnScreen());
        Assert.Equal(0, deck.clickCount);
    }

    [Fact]
    public void NextCardReplacesTheCardOnScreen()
    {
        CardSystem deck = Script<CardSystem>();
        deck.NextCard();
        Assert.Equal(1, deck.clickCount);
        Assert.Equal(new[] { Dealt(deck.cardArr[1]) }, CardsOnScreen());
    }

    [Fact]
    public void ATapAtTheLastCardShowsTheRefreshButtonAndStays()
    {
        CardSystem deck = Script<CardSystem>();
        Animator refresh = deck.endOfDeck.GetComponent<Animator>();
        // Nine taps from card 0 reach card 9, the last one, leaving clickCount at 9.
        for(int i = 1; i < deck.cardArr.Length; i++)
        {
            deck.NextCard();
        }
        Assert.False(refresh.GetBool("endOfDeck"));
        // The tenth tap shows the refresh button, but clickCount stays at 9 and card 9 stays on
        // screen.
        deck.NextCard();
        Assert.True(refresh.GetBool("endOfDeck"));
        Assert.Equal(deck.cardArr.Length - 1, deck.clickCount);
        Assert.Equal(new[] { Dealt(deck.cardArr[9]) }, CardsOnScreen());
    }

    [Fact]
    public void ReshuffleDealsTheNewOrderFromTheBeginning()
    {
        CardSystem deck = Script<CardSystem>();
        deck.NextCard();
        deck.NextCard();
        deck.CardShuffle();
        deck.ResetCounter();
        Assert.Equal(10, deck.cardArr.Distinct().Count());
        // Last is the clone that came into the scene most recently, which is the card now dealt.
        Assert.Equal(Dealt(deck.cardArr[0]), CardsOnScreen().Last());
        Assert.Equal(0, deck.clickCount);
        Assert.True(deck.endOfDeck.GetComponent<Animator>().GetBool("reshuffle"));
        deck.NextCard();
        Assert.Equal(Dealt(deck.cardArr[1]), CardsOnScreen().Last());
    }

    [Fact]
    public void ScorecardButtonFlipsTheScorecardAndTheClickPanelTheOtherWay()
    {
        ScorecardController scorecard = Script<ScorecardController>();
        Animator anim = scorecard.GetComponent<Animator>();
        scorecard.ScoreCardButton();
        Assert.True(anim.GetBool("scorecardVisible"));
        Assert.False(scorecard.clickPanelObj.activeSelf);
        scorecard.ScoreCardButton();
        Assert.False(anim.GetBool("scorecardVisible"));
        Assert.True(scorecard.clickPanelObj.activeSelf);
    }

    [Fact]
    public void AddPointShowsOnlyThatTeamsNewScoreAndOnlyForTeam0To4()
    {
        ScorecardController scorecard = Script<ScorecardController>();
        scorecard.AddPoint("team2");
        scorecard.AddPoint("team2");
        scorecard.AddPoint("team5");
        scorecard.SubtractPoint("Team0");
        // "team5" and "Team0" change no label, so those labels keep their starting value "".
        Assert.Equal(new[] { "", "", "2", "", "" }, Enumerable.Range(0, 5).Select(Label));
    }

    [Fact]
    public void SubtractPointNeverGoesBelowZeroAndRewritesZero()
    {
        ScorecardController scorecard = Script<ScorecardController>();
        // At zero the label is still rewritten, so "0" appears where "" was.
        scorecard.SubtractPoint("team1");
        Assert.Equal("0", Label(1));
        scorecard.AddPoint("team1");
        scorecard.AddPoint("team1");
        scorecard.SubtractPoint("team1");
        Assert.Equal("1", Label(1));
    }

    [Fact]
    public void RulesetButtonsFlipsTheRuleset()
    {
        rulesetController ruleset = Script<rulesetController>();
        ruleset.RulesetButtons();
        Assert.True(ruleset.GetComponent<Animator>().GetBool("rulesetVisible"));
        ruleset.RulesetButtons();
        Assert.False(ruleset.GetComponent<Animator>().GetBool("rulesetVisible"));
    }

    [Fact]
    public void ChangeSceneLoadsTheNamedScene()
    {
        Script<SceneTransition>().ChangeScene("Rules");
        Assert.Equal("Rules", SceneManager.loadedScene);
    }

    [Fact]
    public void VideoAdPlaysAtStartAndAtEachPressOnlyWhenReady()
    {
        AdLoader ads = Script<AdLoader>();
        // BuildScene runs frames until every coroutine Start has finished, so the "video"
        // placement has already played once.
        Assert.Equal(new[] { "video" }, Advertisement.played);
        ads.OnButtonPress();
        Assert.Equal(2, Advertisement.played.Count);
        // With isInitialized false, IsReady returns false, so this press plays nothing.
        Advertisement.isInitialized = false;
        ads.OnButtonPress();
        Assert.Equal(2, Advertisement.played.Count);
    }
}
