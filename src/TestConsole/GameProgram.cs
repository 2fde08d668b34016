/*
 * Creates the demo window and runs its loop at 30 updates per second, disposing the window
 * afterwards.
 */
using OpenTK;
using OpenTK.Input;
using OpenTK.Graphics.OpenGL;

namespace testConsole
{
    class Program
    {
        static void Main(string[] args)
        {
            using (Game juego = new Game())
            {
                juego.Run(30.0);
            }
        }
    }
}
