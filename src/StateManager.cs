/*
 * Keeps the current game state in the static activeState, starting as BeginState. It forwards
 * Update to the state's StateUpdate and OnGUI to its ShowIt. SwitchState replaces the reference
 * and logs the new state.
 */
using Assets.Code.Interfaces;
using Assets.Code.States;
using UnityEngine.SceneManagement;
using UnityEngine;

public class StateManager : MonoBehaviour
{
    public static IStateBase activeState = null;

    private void Start()
    {
        // Passes itself so the state can call SwitchState.
        activeState = new BeginState(this);

    }

    private void Update()
    {

        // The null check covers frames before Start has set a state.
        if (activeState != null)
        {
            activeState.StateUpdate();
        }
    }


    void OnGUI()
    {

        if (activeState != null)
        {
            activeState.ShowIt();
        }
    }

    public void SwitchState(IStateBase newState)
    {

        // Only the reference is replaced; no exit or enter call is made on either state.
        activeState = newState;
        Debug.Log(activeState);


    }




}
