namespace TheKanaContrAPPtion_ComputerV1.Classes
{
    //Kings and Keys let you manually decide in which game/menu mode your game is running at the time
    public enum GameProgress { starting, continuing, switching, pausing, quiting, ending };


    /// <summary>
    /// The hardh and hardk entries lead to the hardHira and hardKata play modes.
    /// </summary>
    public enum Menu { mainMenu, playh, playk, hardh, hardk, returnGame, settings, scores, exit, pauseScreen} 

    public enum gameState { menu, gameplayHira, gameplayKata, hardHira, hardKata }
}
