using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Xunit;

namespace Security.Tests
{
    public class GameTests
    {
        [Fact]
        public void WindowLoadsAndDrawsTheRose()
        {
            Type gameType = Type.GetType("testConsole.Game, TestConsole.Game", true);
            int frames = 0;
            bool drawn = false;
            using (GameWindow game = (GameWindow)Activator.CreateInstance(gameType, true))
            {
                // RenderFrame is raised before the frame draws; the second one reads what the
                // first left in the back buffer, which Mesa keeps across the swap.
                game.RenderFrame += (sender, e) =>
                {
                    if (++frames < 2)
                        return;
                    byte[] pixels = new byte[game.Width * game.Height * 3];
                    GL.ReadBuffer(ReadBufferMode.Back);
                    GL.ReadPixels(0, 0, game.Width, game.Height, PixelFormat.Rgb, PixelType.UnsignedByte, pixels);
                    drawn = Array.Exists(pixels, value => value != 0);
                    game.Exit();
                };
                game.Run(30.0);
            }

            Assert.True(drawn);
        }
    }
}
