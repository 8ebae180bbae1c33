using UnityEngine;

/// <summary>
/// clickCount is the index of the card on screen, and only one tagged "card" instance should exist
/// at a time.
/// </summary>
public class CardSystem : MonoBehaviour
{
    public GameObject endOfDeck;
    public GameObject[] cardArr;
    public int clickCount = 0;

    private Animator anim;

    void Start()
    {
        CardShuffle();
        anim = endOfDeck.GetComponent<Animator>();
    }

    public void NextCard() //this function is invoked to go to the nex card
    {
        // The last index is Length - 1, so clickCount stops there and further taps only re-set the
        // end flag.
        if(clickCount >= (cardArr.Length - 1)) //if at the end of array, show refresh button
        {
            anim.SetBool("endOfDeck", true);
        }
        else
        {
            clickCount += 1; //else bring the next card up from the array
            // FindGameObjectWithTag returns a single object, so the old card goes before the next
            // is spawned.
            Destroy(GameObject.FindGameObjectWithTag("card"));
            Instantiate(cardArr[clickCount]);
        }
    }

    public void CardShuffle() //shuffles cards
    {
        //fisher yates algorithm
        int total = cardArr.Length - 1;
        int i, j;
        GameObject temp; //temporarily store a gameobject -_-

        for(i = total; i > 0; --i)
        {
            // The int Range max is exclusive, so j spans 0..i and every order is equally likely.
            j = Random.Range(0,(i + 1));
            temp = cardArr[i];
            cardArr[i] = cardArr[j];
            cardArr[j] = temp;
        }

        //starting card swap out for "waiting camp" or just for better decks
        int randomStart = Random.Range(1,(total));
        // randomStart falls in 1..total-1; with 10 cards, total is 9 and randomStart is 1..8.
        GameObject tempStart = cardArr[0];
        cardArr[0] = cardArr[randomStart];
        cardArr[randomStart] = tempStart;

        // Deals index 0, matching clickCount's starting value.
        Instantiate(cardArr[0]);
    }
    public void ResetCounter() //invoked after shuffle to reset the counter to back to the beginning
    {
        clickCount = 0;
        anim.SetBool("reshuffle", true);
    }
    
}
