/*
 * Plays a six-frame sprite strip: AnimateSprite advances the frame as game time passes and picks
 * that frame's slice of the texture, and DrawAnimatedSprites draws the slice centred on a fixed
 * position. Only AnimateSprite sets sourceRect and origin, so it must run before drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TheKanaContrAPPtion_ComputerV1.Classes
{
    class Animation
    {

        Texture2D texture;
       
        Rectangle sourceRect;
        Vector2 position = new Vector2(0, 0);
        Vector2 origin;
        
	    int frameHeight;
        int frameWidth;

	    float timer;
        int currentFrame = 0;
        float interval = 200f;

        public Animation(Texture2D newTexture, int newWidth, int newHeight, Vector2 newPosition)
        {
           
            texture = newTexture;	
		    frameWidth = newWidth;	
		    frameHeight = newHeight;
            position = newPosition;
        }

        public void AnimateSprite(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            if(timer > interval)
            {
                currentFrame++;
                // Resetting to zero instead of subtracting the interval drops any leftover time,
                // so frames change no faster than every 200 ms.
                timer = 0;
            }
            if(currentFrame == 6)
            {
                currentFrame = 0;
            }
            // Frames sit side by side in one row; with a width of 32, frame 3 starts at x 96.
            sourceRect = new Rectangle(currentFrame * frameWidth, 0, frameWidth, frameHeight);
            origin = new Vector2(sourceRect.Width / 2, sourceRect.Height / 2);
        }

        public void DrawAnimatedSprites(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, sourceRect, Color.White, 0f, origin, 1, SpriteEffects.None, 0.0f);
        }
    }
}
