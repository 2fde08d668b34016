/*
 * Draws the polar curve r = sin(mA·θ + offset)·290 as a colored line strip centered at (300, 300).
 * Key presses change the shared fields (point count, petal factor and the two per-frame speeds),
 * which OnRenderFrame reads each frame. After drawing, OnRenderFrame advances the rotation angle
 * and the phase offset by those speeds. OnResize sets a pixel-unit projection, so the fixed center
 * and radius assume a 600×600 window.
 */
using System;
using OpenTK;
using OpenTK.Input;          
using OpenTK.Graphics;      
using OpenTK.Graphics.OpenGL;  
   

namespace testConsole
{
    class Game : GameWindow
    {
        float mAngulo = 0;
        int mNumeroDePuntos = 10;
        float mA = 3;
        float mOffsetAngulo = 0;
        float mVelocidadAngular = 0.00001f;
        float mVelocidadOffet = 0.0001f;

        public Game() : base(600, 600, GraphicsMode.Default, "OpenTK Prueba") { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            GL.ClearColor(0, 0, 0, 0);
            GL.LineWidth(3);
            Keyboard.KeyDown += new EventHandler<KeyboardKeyEventArgs>(Keyboard_KeyDown);
        }

        /// <summary>
        /// Each branch checks the current key state rather than e.Key, so if several keys are held,
        /// the first match in this order wins. Z never lowers the point count below one.
        /// </summary>
        void Keyboard_KeyDown(object sender, KeyboardKeyEventArgs e)
        {
            if (Keyboard[Key.Escape])
            {
                Exit();
            }
            else if (Keyboard[Key.A])
            {
                mNumeroDePuntos++;
            }
            else if (Keyboard[Key.Z])
            {
                if(mNumeroDePuntos > 1)
                    mNumeroDePuntos--;
            }
            else if (Keyboard[Key.S])
            {
                mA += 0.5f;
            }
            else if (Keyboard[Key.X])
            {
                mA -= 0.5f;
            }
            else if (Keyboard[Key.D])
            {
                mVelocidadOffet += 0.0001f;
            }
            else if (Keyboard[Key.C])
            {
                mVelocidadOffet -= 0.0001f;
            }
            else if (Keyboard[Key.F])
            {
                mVelocidadAngular += 0.000001f;
            }
            else if (Keyboard[Key.V])
            {
                mVelocidadAngular -= 0.000001f;
            }
           
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            // One unit equals one pixel, with the origin at the bottom-left, so the hard-coded
            // center (300, 300) is mid-window only at 600 by 600.
            GL.Ortho(0, Width, 0, Height, -1, 1);

            GL.Viewport(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
        }

        protected override void OnUpdateFrame(FrameEventArgs e)
        {
            base.OnUpdateFrame(e);
        }

        protected override void OnRenderFrame(FrameEventArgs e)
        {
            base.OnRenderFrame(e);

            GL.Clear(ClearBufferMask.ColorBufferBit);
            GL.Begin(BeginMode.LineStrip);
           
            float angulo = mAngulo;
            // Spreads the points evenly over one turn; with 10 points each step is about 0.628
            // radians, giving roughly 10 vertices.
            float incremento = (float)((2 * Math.PI) / mNumeroDePuntos);
            int radio = 290;

            while (angulo < (mAngulo + (2 * Math.PI)))
            {
                // When the sine is negative, r is negative and the point lands on the opposite
                // side of the center, which is how the petals form.
                float r = (float)Math.Sin(mA * angulo + mOffsetAngulo) * radio;
                
                int x = 300 + (int)(r * Math.Cos(angulo));
                int y = 300 + (int)(r * Math.Sin(angulo));

                float colorR = (float)Math.Abs(Math.Cos(angulo));
                float colorG = (float)Math.Abs(Math.Sin(angulo));
                float colorB = (float)Math.Abs(Math.Sin(angulo + Math.PI / 3 ));

                // colorB is passed in the green slot and colorG in the blue slot, so colorB
                // actually drives green.
                GL.Color3(colorR, colorB, colorG);
                GL.Vertex2(x, y);

                angulo += incremento;
            }

            GL.End();

            SwapBuffers();

            // These advance once per rendered frame, so on-screen speed depends on how often
            // frames are rendered.
            mAngulo += mVelocidadAngular;
            mOffsetAngulo += mVelocidadOffet;
   
        }
    }
}
