/*
 * A mutable value type that holds a float position and the console color used to paint it.
 */
using System;


namespace TestConsole
{
    public struct Point
    {
        public Point(float x,float y, ConsoleColor Color_)
        {
            X = x;
            Y = y;
            Color = Color_;
        }
        public float X { get; set; }
        public float Y { get; set; }
        public ConsoleColor Color { get; set; }
    }

    
}
