using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TheKanaContrAPPtion_ComputerV1.Classes
{
    /// <summary>
    /// This is the top-level state machine. It routes each frame to the menu or the board and
    /// carries pause, resume and score data between them.
    /// </summary>
    public class Gameplay : Microsoft.Xna.Framework.Game
    {

        ///<summary> Declare and Inizilize the graphic device and sprite batch </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        //declare class objects
        Gameboard kanaGame;
        MainMenu menu;
        gameState gamestate;
        Mouse mouse;
        Storage storage;

        Song[] BGM = new Song[3];
        //variable declarations

        int gamePaused; //if the player clicks to open the pause screen

        public bool advUnlock = false; //if the player has clicked on the hidden button


        public Gameplay()
        {
            graphics = new GraphicsDeviceManager(this);
            // This 232x387 window matches the Wall rectangle's outer edges.
            graphics.PreferredBackBufferWidth = 232;
            graphics.PreferredBackBufferHeight = 387;
            graphics.ApplyChanges();
            Content.RootDirectory = "Content";
            // 333333 ticks of 100 ns is 33.3 ms, so there are about 30 updates per second.
            TargetElapsedTime = TimeSpan.FromTicks(333333);
            InactiveSleepTime = TimeSpan.FromSeconds(1);
        }

        protected override void Initialize()
        {
            
            IsMouseVisible = true;
            //Inizilize class objects
            mouse = new Mouse();
            kanaGame = new Gameboard();
            menu = new MainMenu();
            gamestate = gameState.menu;
            storage = new Storage();
            //Variable inizilizes
            gamePaused = 0;
            advUnlock = false;

            MediaPlayer.IsRepeating = true;

            // base.Initialize calls LoadContent. The board setup and Play must come after it,
            // because BGM[0] is null until then.
            base.Initialize();
            kanaGame.InitializePostcontent();
            menu.Initialize();
            MediaPlayer.Stop();
            MediaPlayer.Play(BGM[0]);
        }
        //**********
        //loads in all of the games content
        //**********

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            BGM[0] = Content.Load<Song>("music//KCTheme1_LuckyDay");
            BGM[1] = Content.Load<Song>("music//KCTheme2_ThinkItThrough");
            BGM[2] = Content.Load<Song>("music//KCTheme3_ZipperSkip");

            kanaGame.LoadDatGame(Content);
            menu.LoadContent(Content);
            
        }

        //**********
        //unloads all of the content onces the program is over
        //**********

        protected override void UnloadContent()
        {
           
        }

        //**********
        //Updates the game state of the game.
        //this method is what controls the whole games state machine
        //**********

        protected override void Update(GameTime gameTime)
        {
            //if the player exits the game, close the game
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed) Exit();

            //Update Mouse
            mouse.UpdateMouse();

            

            // This runs every frame before the menu is updated, so the menu always receives the
            // current advUnlock value.
            advUnlock = storage.AdvCheck();
            storage.UnlockAdv(storage.RememberScores());

            int change = menu.LeaveScreen();

            //******************
            //This area of the Update method deals with the combined data between the Main Menu class and Gameplay class
            //******************

            //Search for State Change Variable
            //1 = change state to gameplay class
            //2 = change state to katakana gameplay
            //3 = game was closed, EXIT
            //4 = the game is paused, restart after pause screen
            //5 = special gameplay
            //6 = another special gameplay
            if (change == 1)
            {
                gamestate = gameState.gameplayHira;
                change = 0;
            }
            if (change == 2)
            {
                gamestate = gameState.gameplayKata;
                change = 0;
            }
            if (change == 3)
            {
                Exit();
            }
            // gamePaused remembers which of the four modes was paused. If it is still 0 because
            // nothing was paused, the state stays unchanged.
            if (change == 4)
            {
                if (gamePaused == 1)
                {
                    gamestate = gameState.gameplayHira;
                }
                if (gamePaused == 2)
                {
                    gamestate = gameState.gameplayKata;
                }
                if (gamePaused == 3)
                {
                    gamestate = gameState.hardHira;
                }
                if (gamePaused == 4)
                {
                    gamestate = gameState.hardKata;
                }
            }
            if (change == 5)
            {
                gamestate = gameState.hardHira;
                change = 0;
            }
            if (change == 6)
            {
                gamestate = gameState.hardKata;
                change = 0;
            }
            // The board is checked after the menu, so if both ask for a change in the same frame,
            // the board's request wins.
            int changeGame = kanaGame.LeaveScreen();
            if(changeGame == 1)
            {
                gamestate = gameState.menu;
                menu.whichMenu = Menu.mainMenu;
                // The score is stored only when a round ends, not when it is paused. Resetting to
                // starting separates this from the continuing value set on pause.
                storage.CollectScores(kanaGame.RecordScore());
                kanaGame.gameProgress = GameProgress.starting;
            }
            if(changeGame == 2)
            {
                if (gamestate == gameState.gameplayHira)
                {
                    gamePaused = 1;
                }
                else if (gamestate == gameState.gameplayKata)
                {
                    gamePaused = 2;
                }
                else if (gamestate == gameState.hardHira)
                {
                    gamePaused = 3;
                }
                else
                {
                    // This branch catches hardKata and any other state that is not one of the
                    // first three.
                    gamePaused = 4;
                }

                gamestate = gameState.menu;
                menu.whichMenu = Menu.pauseScreen;
                kanaGame.gameProgress = GameProgress.continuing;
            }

            //*****
            //updates the games current state
            //For example, is the program running the menu, the game board or the pause screen
            //*****

            if (gamestate == gameState.menu)
            {
                // The menu receives all three songs, while Initialize only starts BGM[0].
                menu.Update(gameTime, mouse, advUnlock, BGM);
                menu.highscores = storage.RememberScores();
            }
            else if (gamestate == gameState.gameplayHira)
            {
                // The mode numbers 1 to 4 match the gamePaused codes and the change values used to
                // resume.
                kanaGame.UpdateDatGame(gameTime, mouse, 1);
            }
            else if (gamestate == gameState.gameplayKata)
            {
                kanaGame.UpdateDatGame(gameTime, mouse, 2);
            }
            else if (gamestate == gameState.hardHira)
            {
                kanaGame.UpdateDatGame(gameTime, mouse, 3);
            }
            else if (gamestate == gameState.hardKata)
            {
                kanaGame.UpdateDatGame(gameTime, mouse, 4);
            }
        }

        //**********
        //displays the games content
        //**********

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin();
            if (gamestate == gameState.menu)
            {
                menu.Draw(spriteBatch);
            }
            else if (gamestate == gameState.gameplayHira)
            {
                // All four gameplay states draw the same board. They differ only in the mode
                // number passed to Update.
                kanaGame.DrawDatGame(spriteBatch);
            }
            else if (gamestate == gameState.gameplayKata)
            {
                kanaGame.DrawDatGame(spriteBatch);
            }
            else if (gamestate == gameState.hardHira)
            {
                kanaGame.DrawDatGame(spriteBatch);
            }
            else if (gamestate == gameState.hardKata)
            {
                kanaGame.DrawDatGame(spriteBatch);
            }
            
            spriteBatch.End();

            // base.Draw runs after End, so any drawable components render after the sprite batch
            // has been flushed.
            base.Draw(gameTime);
        }
    }
}
