/*
 * Toggles the ruleset open or closed by flipping the rulesetVisible bool on this object's
 * Animator, which Start caches first.
 */
using UnityEngine;

public class rulesetController : MonoBehaviour
{
    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void RulesetButtons() //open or close ruleset
    {
        if(anim.GetBool("rulesetVisible") == false)
        {
            anim.SetBool("rulesetVisible", true);
        }
        else
        {
            anim.SetBool("rulesetVisible", false);
        }

    }
    
}
