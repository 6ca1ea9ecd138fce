/*
 * Re-selects background music whenever the player's marches or incoming attacks change, for as
 * long as the given lifetime lasts.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

public class AudioSubscriptions
{
    public AudioSubscriptions(Lifetime lifetime)
    {
        Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(lifetime, OnMarchChanged);
        Game.State.MapManager.Context.IncomingAttack.SubscribeOnChanged(lifetime, OnIncomingAttackChanged);
    }

    private void OnIncomingAttackChanged(MarchId marchId, IncomingAttackChangeAction action)
    {
        PlayNeededMusic();
    }

    private void OnMarchChanged(MarchInfo newMarch)
    {
        PlayNeededMusic();
    }

    private void PlayNeededMusic()
    {
        // City state plays the city theme and kingdom state the world or war theme; other states
        // change nothing. AudioManager ignores a request for the theme that is already current.
        switch (Game.Manager.CurrentState)
        {
            case GameState.City:
                Game.Audio.PlayCityTheme();
                break;
            case GameState.Kingdom:
                Game.Audio.PlayWorldTheme();
                break;
        }
    }
}
