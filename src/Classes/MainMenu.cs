/*
 * Runs a mouse-driven menu screen with a main menu, a settings page, a high-score list and a pause
 * page, and picks which one is active from the whichMenu state. Each frame Update hit-tests fixed
 * rectangles against the passed-in mouse object, plays the selection sound, places a 35-pixel
 * highlight block and may switch whichMenu. Draw then paints whichever page Update left active,
 * with labels at the same coordinates as the hit rectangles. Initialize and LoadContent must run
 * before Update or Draw, because both use the loaded textures, fonts and sound. The settings and
 * pause pages change the global SoundEffect and MediaPlayer volume, mute state and music track,
 * and LeaveScreen turns the current state into a number that the owner polls.
 */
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
    /// One instance serves the main menu and the in-game pause page alike. Its state persists
    /// between frames in the fields below, so the same object must be reused every frame rather
    /// than recreated.
    /// </summary>
    class MainMenu
    {
        /// <summary>
        /// titleFont is used only for the footer line at the end of Draw; menuItem draws every menu
        /// label, scaled down at each call.
        /// </summary>
        SpriteFont titleFont, menuItem;
        /// <summary>
        /// The block texture is stretched over blockRectangle to flash a half-transparent square on
        /// the item just clicked; a zero-sized rectangle hides it.
        /// </summary>
        Texture2D block;
        Rectangle blockRectangle;
        /// <summary>
        /// menuCover is tinted and drawn behind every page, menuBar is drawn unscaled at the
        /// origin, and KClogo is drawn full size on the main menu and at 0.75 scale on the other
        /// pages.
        /// </summary>
        Texture2D bgImage, menuBar, menuCover, KClogo;
        /// <summary>
        /// Public so the owner can both read it and set it. Nothing in this class ever sets
        /// pauseScreen, so the owner must assign pauseScreen directly, and it must also reset the
        /// field after LeaveScreen reports a non-zero code.
        /// </summary>
        public Menu whichMenu;
        SoundEffect selection;
        /// <summary>
        /// Index into the BGM array passed to Update, kept in the range 0 to 2 by the wrap-around
        /// in the track buttons.
        /// </summary>
        int BGMtrack;
        /// <summary>
        /// Ten slots are allocated, but Draw reads only entries 0 to 5, so the owner must fill
        /// those six before the scores page is shown.
        /// </summary>
        public string[] highscores;
        /// <summary>
        /// Set and cleared only by the Mute button. While it is true the volume buttons leave the
        /// volume unchanged.
        /// </summary>
        bool muted;
        /// <summary>
        /// Copied from Update's argument every frame; Draw reads this stored copy, so it shows the
        /// layout from the most recent Update.
        /// </summary>
        bool advUnlock;
        /// <summary>
        /// Holds SoundEffect.MasterVolume from the moment Mute was pressed, so that unmuting can
        /// restore it.
        /// </summary>
        float premuteVol;

        /// <summary>
        /// Resets the menu to the main page with no highlight and no advanced items, selects track
        /// 0, and allocates an empty ten-entry score table. muted is not assigned here and keeps
        /// its previous value, false on a new instance.
        /// </summary>
        public void Initialize()
        {
            whichMenu = Menu.mainMenu;
            blockRectangle = new Rectangle(0, 0, 0, 0);
            premuteVol = 0;
            // The entries stay null until the owner fills them.
            highscores = new string[10];
            advUnlock = false;
            BGMtrack = 0;
        }

        /// <summary>
        /// Loads every asset Update and Draw use. The doubled slashes are passed to the content
        /// manager unchanged as part of the asset names.
        /// </summary>
        public void LoadContent(ContentManager Content)
        {
            block = Content.Load<Texture2D>("sprites//Block");
            bgImage = Content.Load<Texture2D>("sprites//bg_newMENU");
            menuBar = Content.Load<Texture2D>("sprites//menubar2");
            menuCover = Content.Load<Texture2D>("sprites//menubar");
            titleFont = Content.Load<SpriteFont>("Hiranglona_outline");
            menuItem = Content.Load<SpriteFont>("Hiranglona_textured");
            selection = Content.Load<SoundEffect>("sound//select");
            KClogo = Content.Load<Texture2D>("sprites//kclogo_full");
        }

        /// <summary>
        /// Handles one frame of menu input. A click is acted on only when mouse.newLeftClick is
        /// true; any frame without it hides the highlight again, so the block flashes for a single
        /// frame after a click. BGM must hold at least three songs, because the track buttons index
        /// it with 0 to 2.
        /// </summary>
        public void Update(GameTime gameTime, Mouse mouse, bool advunlock, Song[] BGM)
        {
            // Stored first so that the mainMenu case below and the next Draw both use this frame's
            // unlock flag.
            advUnlock = advunlock;
            // X of 85 is the value used by the settings, scores and pause cases, where it lines up
            // with the "Back..." label drawn at (85, 325). The mainMenu case replaces it with X 90
            // to match "Exit...".
            Rectangle exitRect = new Rectangle(85, 325, 175, 35);
            // The states playh, playk, hardh, hardk and returnGame have no case, so Update does
            // nothing in them until the owner changes whichMenu.
            switch (whichMenu)
            {
                case Menu.mainMenu:
                    // Without the unlock there are five items; the advanced layout below inserts
                    // two extra rows and moves Katakana down.
                    if (advUnlock == false)
                    {
                        // These rectangles share their top-left corners with the label positions
                        // in Draw's matching branch, so moving a label requires moving its
                        // rectangle too. In this layout nothing is hit between y 210 and y 265.
                        Rectangle hiraganaRect = new Rectangle(65, 145, 175, 35);
                        Rectangle katakanaRect = new Rectangle(65, 175, 175, 35);
                        Rectangle settingsRect = new Rectangle(65, 265, 175, 35);
                        Rectangle scoresRect = new Rectangle(45, 295, 175, 35);
                        exitRect = new Rectangle(90, 325, 175, 35);

                        // The hit tests form an else-if chain, so one click selects at most one
                        // item, and the first rectangle that matches wins.
                        if (mouse.newLeftClick == true)
                        {
                            if (mouse.mouseRectangle.Intersects(hiraganaRect))
                            {
                                selection.Play();
                                // The block sits 5 pixels right of the item's left edge and is 35
                                // by 35. For Hiragana at (65, 145) it is drawn at (70, 145) to
                                // (105, 180).
                                blockRectangle.X = hiraganaRect.X + 5;
                                blockRectangle.Y = hiraganaRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                // Once whichMenu is playh, LeaveScreen returns 1 and this switch
                                // no longer handles input.
                                whichMenu = Menu.playh;
                            }

                            else if (mouse.mouseRectangle.Intersects(katakanaRect))
                            {
                                selection.Play();
                                blockRectangle.X = katakanaRect.X + 5;
                                blockRectangle.Y = katakanaRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.playk;
                            }

                            else if (mouse.mouseRectangle.Intersects(settingsRect))
                            {
                                selection.Play();
                                blockRectangle.X = settingsRect.X + 5;
                                blockRectangle.Y = settingsRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.settings;
                            }

                            else if (mouse.mouseRectangle.Intersects(scoresRect))
                            {
                                selection.Play();
                                blockRectangle.X = scoresRect.X + 5;
                                blockRectangle.Y = scoresRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.scores;
                            }

                            else if (mouse.mouseRectangle.Intersects(exitRect))
                            {
                                selection.Play();
                                blockRectangle.X = exitRect.X + 5;
                                blockRectangle.Y = exitRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.exit;
                            }
                        }


                        else
                        {
                            // With no new click this frame the highlight collapses to an empty
                            // rectangle at the origin, which hides the block drawn in Draw.
                            blockRectangle.Width = 0;
                            blockRectangle.Height = 0;
                            blockRectangle.X = 0;
                            blockRectangle.Y = 0;
                        }
                    }
                    else if (advUnlock == true)
                    {
                        // The advanced layout interleaves the find rows: Hiragana at y 145, its
                        // find row at 175, Katakana at 205 and its find row at 235. Because every
                        // rectangle is 35 high, neighbouring rows overlap by 5 pixels.
                        Rectangle hiraganaRect = new Rectangle(65, 145, 175, 35);
                        Rectangle katakanaRect = new Rectangle(65, 205, 175, 35);
                        Rectangle hiraFind = new Rectangle(109, 175, 175, 35);
                        Rectangle kataFind = new Rectangle(109, 235, 175, 35);
                        Rectangle settingsRect = new Rectangle(65, 265, 175, 35);
                        Rectangle scoresRect = new Rectangle(45, 295, 175, 35);
                        exitRect = new Rectangle(90, 325, 175, 35);

                        if (mouse.newLeftClick == true)
                        {
                            // The test order settles overlaps. A click at (120, 177) falls inside
                            // both hiraganaRect (y 145 to 180) and hiraFind (y 175 to 210);
                            // Hiragana is tested first, so the click selects playh.
                            if (mouse.mouseRectangle.Intersects(hiraganaRect))
                            {
                                selection.Play();
                                blockRectangle.X = hiraganaRect.X + 5;
                                blockRectangle.Y = hiraganaRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.playh;
                            }

                            else if (mouse.mouseRectangle.Intersects(katakanaRect))
                            {
                                selection.Play();
                                blockRectangle.X = katakanaRect.X + 5;
                                blockRectangle.Y = katakanaRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.playk;
                            }

                            else if (mouse.mouseRectangle.Intersects(hiraFind))
                            {
                                selection.Play();
                                blockRectangle.X = hiraFind.X + 5;
                                blockRectangle.Y = hiraFind.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                // hardh makes LeaveScreen return 5, and hardk below makes it
                                // return 6.
                                whichMenu = Menu.hardh;
                            }

                            else if (mouse.mouseRectangle.Intersects(kataFind))
                            {
                                selection.Play();
                                blockRectangle.X = kataFind.X + 5;
                                blockRectangle.Y = kataFind.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.hardk;
                            }

                            else if (mouse.mouseRectangle.Intersects(settingsRect))
                            {
                                selection.Play();
                                blockRectangle.X = settingsRect.X + 5;
                                blockRectangle.Y = settingsRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.settings;
                            }

                            else if (mouse.mouseRectangle.Intersects(scoresRect))
                            {
                                selection.Play();
                                blockRectangle.X = scoresRect.X + 5;
                                blockRectangle.Y = scoresRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.scores;
                            }

                            else if (mouse.mouseRectangle.Intersects(exitRect))
                            {
                                // In this layout scoresRect (y 295 to 330) and exitRect (y 325 to
                                // 360) overlap between y 325 and 330. Scores is tested first, so
                                // it wins there.
                                selection.Play();
                                blockRectangle.X = exitRect.X + 5;
                                blockRectangle.Y = exitRect.Y;
                                blockRectangle.Width = 35;
                                blockRectangle.Height = 35;
                                whichMenu = Menu.exit;
                            }
                        }


                        else
                        {
                            blockRectangle.Width = 0;
                            blockRectangle.Height = 0;
                            blockRectangle.X = 0;
                            blockRectangle.Y = 0;
                        }
                    }
                    
                    // Both layouts leave the case here. Only the main menu reacts to advUnlock.
                    break;

                // The settings page and the pause page use the same controls, but Back returns to
                // mainMenu here and to returnGame in pauseScreen.
                case Menu.settings:
                    // The arrow buttons are 35 by 30 at x 25 and x 159 on the Volume and BGM rows.
                    // The two mute buttons span the full 175-pixel width.
                    Rectangle volumeMinus = new Rectangle(25, 145, 35, 30);
                    Rectangle volumePlus = new Rectangle(159, 145, 35, 30);
                    Rectangle Mute = new Rectangle(25, 218, 175, 30);
                    Rectangle MusicMute = new Rectangle(25, 248, 175, 30);
                    Rectangle BGMprev = new Rectangle(25, 285, 35, 30);
                    Rectangle BGMnext = new Rectangle(159, 285, 35, 30);
                    // exitRect keeps the X it had at the top of Update, 85, which matches the
                    // "Back..." label.
                    exitRect.Y = 325;

                    if (mouse.newLeftClick == true)
                    {
                        // volumePlus is tested first, then volumeMinus, BGM back, BGM forward,
                        // Mute, Mute Music and Back.
                        if (mouse.mouseRectangle.Intersects(volumePlus))
                        {
                            // While muted, the click still plays the sound and highlights the
                            // button, but the volume does not change, so premuteVol stays the
                            // value that unmuting restores.
                            if (muted == false)
                            {
                                // The clamp checks only the effect volume. At 0.95 or above both
                                // volumes snap to 1, so 0.90 goes to 0.95 on one click and to 1 on
                                // the next, never above.
                                if (SoundEffect.MasterVolume >= 0.95f)
                                {
                                    SoundEffect.MasterVolume = 1f;
                                    MediaPlayer.Volume = 1f;
                                }
                                else
                                {
                                    SoundEffect.MasterVolume = SoundEffect.MasterVolume + 0.05f;
                                    // The music volume moves by the same 0.05 step, and the clamp
                                    // above also sets it. Both stay paired only as long as they
                                    // start equal.
                                    MediaPlayer.Volume = MediaPlayer.Volume + 0.05f;
                                }
                            }
                            else { }
                            // Played after the volume change, so the click sound already uses the
                            // new master volume; while muted it plays at volume 0.
                            selection.Play();
                            blockRectangle.X = volumePlus.X + 5;
                            blockRectangle.Y = volumePlus.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(volumeMinus))
                        {
                            if (muted == false)
                            {
                                // Mirrors the upper clamp: at 0.05 or below both volumes go to
                                // exactly 0, so a value such as 0.04 does not go negative.
                                if (SoundEffect.MasterVolume <= 0.05f)
                                {
                                    SoundEffect.MasterVolume = 0f;
                                    MediaPlayer.Volume = 0f;
                                }
                                else
                                {
                                    SoundEffect.MasterVolume = SoundEffect.MasterVolume - 0.05f;
                                    MediaPlayer.Volume = MediaPlayer.Volume - 0.05f;
                                }
                            }
                            else { }
                            selection.Play();
                            blockRectangle.X = volumeMinus.X + 5;
                            blockRectangle.Y = volumeMinus.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(BGMprev))
                        {
                            // Stepping back from track 0 wraps to 2, giving the cycle 0, 2, 1, 0.
                            if (BGMtrack == 0)
                            {
                                BGMtrack = 2;
                                // The current song is stopped before the new one starts, so only
                                // one track plays at a time.
                                MediaPlayer.Stop();
                                MediaPlayer.Play(BGM[BGMtrack]);
                            }
                            else
                            {
                                BGMtrack--;
                                MediaPlayer.Stop();
                                MediaPlayer.Play(BGM[BGMtrack]);
                            }
                            selection.Play();
                            blockRectangle.X = BGMprev.X + 5;
                            blockRectangle.Y = BGMprev.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(BGMnext))
                        {
                            // Stepping forward from track 2 wraps to 0, giving the cycle 0, 1, 2,
                            // 0.
                            if (BGMtrack == 2)
                            {
                                BGMtrack = 0;
                                MediaPlayer.Stop();
                                MediaPlayer.Play(BGM[BGMtrack]);
                            }
                            else
                            {
                                BGMtrack++;
                                MediaPlayer.Stop();
                                MediaPlayer.Play(BGM[BGMtrack]);
                            }
                            selection.Play();
                            blockRectangle.X = BGMnext.X + 5;
                            blockRectangle.Y = BGMnext.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }
                        //mute sounds
                        else if (mouse.mouseRectangle.Intersects(Mute))
                        {
                            // Unmuting restores the effect volume saved at mute time and unmutes
                            // the music. Muting saves the current volume first, then sets the
                            // effect volume to 0 and mutes the music.
                            if (muted == true)
                            {
                                SoundEffect.MasterVolume = premuteVol;
                                muted = false;
                                MediaPlayer.IsMuted = false;
                            }
                            else if (muted == false)
                            {
                                // Saved before zeroing; if the order were reversed, unmuting would
                                // restore 0.
                                premuteVol = SoundEffect.MasterVolume;
                                SoundEffect.MasterVolume = 0;
                                MediaPlayer.IsMuted = true;
                                muted = true;
                            }
                            else { }
                            selection.Play();
                            blockRectangle.X = Mute.X + 5;
                            blockRectangle.Y = Mute.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(MusicMute))
                        {
                            // Music mute works independently of the muted flag: it toggles
                            // MediaPlayer.IsMuted and pauses or resumes the song, and leaves the
                            // effect volume untouched.
                            if (MediaPlayer.IsMuted == true)
                            {
                                MediaPlayer.IsMuted = false;
                                // Resume continues the paused song where it stopped, rather than
                                // restarting the track.
                                MediaPlayer.Resume();
                            }
                            else if (MediaPlayer.IsMuted == false)
                            {
                                MediaPlayer.Pause();
                                MediaPlayer.IsMuted = true;
                            }
                            else { }
                            selection.Play();
                            blockRectangle.X = MusicMute.X + 5;
                            blockRectangle.Y = MusicMute.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(exitRect))
                        {
                            selection.Play();
                            blockRectangle.X = exitRect.X + 5;
                            blockRectangle.Y = exitRect.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                            // Back returns to the main page, which is drawn on the next Draw call.
                            whichMenu = Menu.mainMenu;
                        }

                    }

                    else
                    {
                        // Without a new click the highlight is hidden, as in the main menu.
                        blockRectangle.Width = 0;
                        blockRectangle.Height = 0;
                        blockRectangle.X = 0;
                        blockRectangle.Y = 0;
                    }
                    break;

                // The only control on the scores page is Back. exitRect still has X 85, matching
                // the "Back..." label.
                case Menu.scores:
                    exitRect.Y = 325;

                    if (mouse.newLeftClick == true)
                    {
                        if (mouse.mouseRectangle.Intersects(exitRect))
                        {
                            selection.Play();
                            blockRectangle.X = exitRect.X + 5;
                            blockRectangle.Y = exitRect.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                            // After this the mainMenu case handles the next click.
                            whichMenu = Menu.mainMenu;
                        }
                    }

                    else
                    {
                        // Same reset as the other pages, so a highlight never outlasts its click
                        // frame.
                        blockRectangle.Width = 0;
                        blockRectangle.Height = 0;
                        blockRectangle.X = 0;
                        blockRectangle.Y = 0;
                    }
                    break;
                // The rectangle variables here are the ones declared under the settings case. C#
                // scopes locals to the whole switch block, so this case reassigns them instead of
                // declaring them again, and they must be assigned before use in this case.
                case Menu.pauseScreen:
                    volumeMinus = new Rectangle(25, 145, 35, 30);
                    volumePlus = new Rectangle(159, 145, 35, 30);
                    Mute = new Rectangle(25, 218, 175, 30);
                    MusicMute = new Rectangle(25, 248, 175, 30);
                    BGMprev = new Rectangle(25, 285, 35, 30);
                    BGMnext = new Rectangle(159, 285, 35, 30);
                    exitRect.Y = 325;

                    // The same controls and volume rules as the settings page. Only the Back
                    // target at the end differs.
                    if (mouse.newLeftClick == true)
                    {
                        if (mouse.mouseRectangle.Intersects(volumePlus))
                        {
                            if (muted == false)
                            {
                                if (SoundEffect.MasterVolume >= 0.95f)
                                {
                                    SoundEffect.MasterVolume = 1f;
                                    MediaPlayer.Volume = 1f;
                                }
                                else
                                {
                                    SoundEffect.MasterVolume = SoundEffect.MasterVolume + 0.05f;
                                    MediaPlayer.Volume = MediaPlayer.Volume + 0.05f;
                                }
                            }
                            else { }
                            selection.Play();
                            blockRectangle.X = volumePlus.X + 5;
                            blockRectangle.Y = volumePlus.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(volumeMinus))
                        {
                            if (muted == false)
                            {
                                if (SoundEffect.MasterVolume <= 0.05f)
                                {
                                    SoundEffect.MasterVolume = 0f;
                                    MediaPlayer.Volume = 0f;
                                }
                                else
                                {
                                    SoundEffect.MasterVolume = SoundEffect.MasterVolume - 0.05f;
                                    MediaPlayer.Volume = MediaPlayer.Volume - 0.05f;
                                }
                            }
                            else { }
                            selection.Play();
                            blockRectangle.X = volumeMinus.X + 5;
                            blockRectangle.Y = volumeMinus.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(BGMprev))
                        {
                            // The same 0, 2, 1, 0 wrap as on the settings page, using the BGMtrack
                            // field that both pages share.
                            if (BGMtrack == 0)
                            {
                                BGMtrack = 2;
                                MediaPlayer.Stop();
                                MediaPlayer.Play(BGM[BGMtrack]);
                            }
                            else
                            {
                                BGMtrack--;
                                MediaPlayer.Stop();
                                MediaPlayer.Play(BGM[BGMtrack]);
                            }
                            selection.Play();
                            blockRectangle.X = BGMprev.X + 5;
                            blockRectangle.Y = BGMprev.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(BGMnext))
                        {
                            if (BGMtrack == 2)
                            {
                                BGMtrack = 0;
                                MediaPlayer.Stop();
                                MediaPlayer.Play(BGM[BGMtrack]);
                            }
                            else
                            {
                                BGMtrack++;
                                MediaPlayer.Stop();
                                MediaPlayer.Play(BGM[BGMtrack]);
                            }
                            selection.Play();
                            blockRectangle.X = BGMnext.X + 5;
                            blockRectangle.Y = BGMnext.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }
                        //mute sounds
                        else if (mouse.mouseRectangle.Intersects(Mute))
                        {
                            // Uses the same muted flag and premuteVol as the settings page, so
                            // muting here and unmuting from settings restores the same saved
                            // volume.
                            if (muted == true)
                            {
                                SoundEffect.MasterVolume = premuteVol;
                                muted = false;
                                MediaPlayer.IsMuted = false;
                            }
                            else if (muted == false)
                            {
                                premuteVol = SoundEffect.MasterVolume;
                                SoundEffect.MasterVolume = 0;
                                MediaPlayer.IsMuted = true;
                                muted = true;
                            }
                            else { }
                            selection.Play();
                            blockRectangle.X = Mute.X + 5;
                            blockRectangle.Y = Mute.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(MusicMute))
                        {
                            if (MediaPlayer.IsMuted == true)
                            {
                                MediaPlayer.IsMuted = false;
                                MediaPlayer.Resume();
                            }
                            else if (MediaPlayer.IsMuted == false)
                            {
                                MediaPlayer.Pause();
                                MediaPlayer.IsMuted = true;
                            }
                            else { }
                            selection.Play();
                            blockRectangle.X = MusicMute.X + 5;
                            blockRectangle.Y = MusicMute.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                        }

                        else if (mouse.mouseRectangle.Intersects(exitRect))
                        {
                            selection.Play();
                            blockRectangle.X = exitRect.X + 5;
                            blockRectangle.Y = exitRect.Y;
                            blockRectangle.Width = 35;
                            blockRectangle.Height = 35;
                            // returnGame makes LeaveScreen return 4. There is no Update case for
                            // returnGame, so input stops until the owner sets whichMenu again.
                            whichMenu = Menu.returnGame;
                        }

                    }

                    else
                    {
                        blockRectangle.Width = 0;
                        blockRectangle.Height = 0;
                        blockRectangle.X = 0;
                        blockRectangle.Y = 0;
                    }
                    break;
                // The exit state takes no input; the owner is left to act on LeaveScreen returning
                // 3.
                case Menu.exit:
                    
                    break;
            }
        }

        /// <summary>
        /// Paints the page for the current whichMenu. It changes no state, so calling it several
        /// times per Update gives the same picture. The SpriteBatch must already be begun by the
        /// caller.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            // The background goes first at the origin, so everything later is drawn over it in
            // call order.
            spriteBatch.Draw(bgImage, Vector2.Zero, Color.White);
            // Color.PaleGoldenrod * 0.35f scales every colour channel, giving a faint tinted panel
            // stretched to 260 by 260 pixels from (-10, 120).
            spriteBatch.Draw(menuCover, new Rectangle(-10, 120, 260, 260), Color.PaleGoldenrod * 0.35f);

            switch (whichMenu)
            {
                case Menu.mainMenu:
                    {
                        // advUnlock is the value stored by the last Update, so the labels drawn
                        // here match the rectangles that Update tested.
                        if (advUnlock == false)
                        {
                            spriteBatch.Draw(KClogo, new Vector2(17, 0), Color.White);
                            spriteBatch.Draw(menuBar, Vector2.Zero, Color.White);
                            // The highlight is drawn at half opacity before the labels, so in call
                            // order the text lands over it.
                            spriteBatch.Draw(block, blockRectangle, Color.White * 0.5f);

                            // Each label starts at the top-left corner of its hit rectangle in
                            // Update and is scaled to a quarter of the font size.
                            spriteBatch.DrawString(menuItem, "Hiragana", new Vector2(65, 145), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            spriteBatch.DrawString(menuItem, "Katakana", new Vector2(65, 175), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            spriteBatch.DrawString(menuItem, "Settings", new Vector2(65, 265), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            spriteBatch.DrawString(menuItem, "High Scores", new Vector2(45, 295), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            spriteBatch.DrawString(menuItem, "Exit...", new Vector2(90, 325), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }
                        else if (advUnlock == true)
                        {
                            spriteBatch.Draw(KClogo, new Vector2(17, 0), Color.White);
                            spriteBatch.Draw(menuBar, Vector2.Zero, Color.White);
                            spriteBatch.Draw(block, blockRectangle, Color.White * 0.5f);

                            spriteBatch.DrawString(menuItem, "Hiragana", new Vector2(65, 145), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            // The find rows are indented to x 109 and sit between the two main
                            // rows, matching hiraFind and kataFind in Update.
                            spriteBatch.DrawString(menuItem, "+ Hira", new Vector2(109, 175), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            spriteBatch.DrawString(menuItem, "Katakana", new Vector2(65, 205), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            spriteBatch.DrawString(menuItem, "+ Kata", new Vector2(109, 235), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            spriteBatch.DrawString(menuItem, "Settings", new Vector2(65, 265), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            spriteBatch.DrawString(menuItem, "High Scores", new Vector2(45, 295), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                            spriteBatch.DrawString(menuItem, "Exit...", new Vector2(90, 325), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }
                    }
                    break;

                case Menu.settings:
                    {
                        // The logo is scaled to 0.75 and moved to x 45. The source rectangle
                        // covers the whole texture, so the full image is drawn.
                        spriteBatch.Draw(KClogo, new Vector2(45, 0), new Rectangle(0, 0, KClogo.Width, KClogo.Height), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "Settings", new Vector2(35, 75), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);
                        spriteBatch.Draw(menuBar, Vector2.Zero, Color.White);
                        spriteBatch.Draw(block, blockRectangle, Color.White * 0.5f);

                        // The "v" and "^" glyphs mark the back and forward buttons at x 25 and x
                        // 159. "^" is drawn at 0.4 scale, larger than "v".
                        spriteBatch.DrawString(menuItem, "v", new Vector2(40, 285), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "BGM", new Vector2(90, 288), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "^", new Vector2(175, 288), Color.White, 0, Vector2.Zero, 0.4f, SpriteEffects.None, 1);

                        spriteBatch.DrawString(menuItem, "v", new Vector2(40, 145), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "Volume", new Vector2(70, 148), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "^", new Vector2(175, 148), Color.White, 0, Vector2.Zero, 0.4f, SpriteEffects.None, 1);
                        // The master volume becomes a whole-number percentage; Convert.ToInt32
                        // rounds to the nearest integer, so a volume of 0.35 is shown as 35%.
                        spriteBatch.DrawString(menuItem, Convert.ToInt32(SoundEffect.MasterVolume * 100f) + "%", new Vector2(95, 180), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        // The label depends on the effect volume, not on the muted flag, so
                        // lowering the volume to 0 with the arrows also shows "Unmute".
                        if (SoundEffect.MasterVolume == 0)
                        {
                            spriteBatch.DrawString(menuItem, "Unmute", new Vector2(70, 218), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }
                        else
                        {
                            spriteBatch.DrawString(menuItem, "Mute", new Vector2(85, 218), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }

                        // This label follows MediaPlayer.IsMuted, which both the Mute and the Mute
                        // Music buttons set.
                        if (MediaPlayer.IsMuted == true)
                        {
                            spriteBatch.DrawString(menuItem, "Unmute Music", new Vector2(35, 248), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }
                        else
                        {
                            spriteBatch.DrawString(menuItem, "Mute Music", new Vector2(40, 248), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }


                        // The Back label at (85, 325) matches the exitRect that Update uses for
                        // this page.
                        spriteBatch.DrawString(menuItem, "Back...", new Vector2(85, 325), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                    }
                    break;

                case Menu.scores:
                    {
                        // The scores page uses the same scaled logo and menu bar as the settings
                        // page, but a different heading.
                        spriteBatch.Draw(KClogo, new Vector2(45, 0), new Rectangle(0, 0, KClogo.Width, KClogo.Height), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "High Scores", new Vector2(5, 75), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);
                        spriteBatch.Draw(menuBar, Vector2.Zero, Color.White);
                        spriteBatch.DrawString(menuItem, "Back...", new Vector2(85, 325), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.Draw(block, blockRectangle, Color.White * 0.5f);

                        // Six score rows 30 pixels apart from y 140. Each entry must be non-null
                        // text that the menuItem font can draw.
                        spriteBatch.DrawString(menuItem, highscores[0], new Vector2(25, 140), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, highscores[1], new Vector2(25, 170), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, highscores[2], new Vector2(25, 200), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, highscores[3], new Vector2(25, 230), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, highscores[4], new Vector2(25, 260), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, highscores[5], new Vector2(25, 290), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);

                        // A "pts" suffix at x 175 sits on each of the six score rows, at the same
                        // y values as the scores.
                        spriteBatch.DrawString(menuItem, "pts", new Vector2(175, 140), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "pts", new Vector2(175, 170), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "pts", new Vector2(175, 200), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "pts", new Vector2(175, 230), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "pts", new Vector2(175, 260), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "pts", new Vector2(175, 290), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                    }
                    break;
                // Drawn the same way as the settings page, except for the "PAUSED" heading.
                case Menu.pauseScreen:
                    {
                        spriteBatch.Draw(KClogo, new Vector2(45, 0), new Rectangle(0, 0, KClogo.Width, KClogo.Height), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 1);
                        // Only the heading differs from settings. The Back label here sends Update
                        // to returnGame instead of mainMenu.
                        spriteBatch.DrawString(menuItem, "PAUSED", new Vector2(55, 75), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 1);
                        spriteBatch.Draw(menuBar, Vector2.Zero, Color.White);
                        spriteBatch.Draw(block, blockRectangle, Color.White * 0.5f);

                        spriteBatch.DrawString(menuItem, "v", new Vector2(40, 285), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "BGM", new Vector2(90, 288), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "^", new Vector2(175, 288), Color.White, 0, Vector2.Zero, 0.4f, SpriteEffects.None, 1);

                        spriteBatch.DrawString(menuItem, "v", new Vector2(40, 145), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "Volume", new Vector2(70, 148), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, "^", new Vector2(175, 148), Color.White, 0, Vector2.Zero, 0.4f, SpriteEffects.None, 1);
                        spriteBatch.DrawString(menuItem, Convert.ToInt32(SoundEffect.MasterVolume * 100f) + "%", new Vector2(95, 180), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        if (SoundEffect.MasterVolume == 0)
                        {
                            spriteBatch.DrawString(menuItem, "Unmute", new Vector2(70, 218), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }
                        else
                        {
                            spriteBatch.DrawString(menuItem, "Mute", new Vector2(85, 218), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }

                        if (MediaPlayer.IsMuted == true)
                        {
                            spriteBatch.DrawString(menuItem, "Unmute Music", new Vector2(35, 248), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }
                        else
                        {
                            spriteBatch.DrawString(menuItem, "Mute Music", new Vector2(40, 248), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                        }


                        spriteBatch.DrawString(menuItem, "Back...", new Vector2(85, 325), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
                    }
                    break;
                // The exit page draws nothing of its own, so only the background, the cover and
                // the footer appear.
                case Menu.exit:
                    
                    break;
            }

            // The footer is drawn after the switch, so it appears on every page, including states
            // with no case above.
            spriteBatch.DrawString(titleFont, "@ SampleStudio, 2013", new Vector2(15, 367), Color.DarkOliveGreen, 0, Vector2.Zero, 0.18f, SpriteEffects.None, 1);
        }

        //0 = stay
        //1 = Hiragana
        //2 = Katakana
        //3 = Exit program
        //4 = Return to game page
        public int LeaveScreen()
        {
            // Reads whichMenu and does not change it, so the same code keeps coming back on every
            // call until the owner resets the field. hardh returns 5 and hardk returns 6.
            if (whichMenu == Menu.playh)
            {
                return 1;
            }
            else if (whichMenu == Menu.playk)
            {
                return 2;
            }
            else if (whichMenu == Menu.exit)
            {
                return 3;
            }
            else if (whichMenu == Menu.returnGame)
            {
                return 4;
            }
            else if (whichMenu == Menu.hardh)
            {
                return 5;
            }
            else if (whichMenu == Menu.hardk)
            {
                return 6;
            }
            else
            {
                // mainMenu, settings, scores and pauseScreen all give 0, meaning the menu stays on
                // screen.
                return 0;
            }
        }
    }
}
