/*
 * Sets Console.BackgroundColor for one cell when it matches a point or lies in a thick band around
 * a segment.
 */
using System;

namespace TestConsole
{
    public class Draw
    {
        public static void DrawPoint(int X, int Y,Point point)
        {
            if (point.X == X && point.Y == Y)
            {
                Console.BackgroundColor = point.Color;
            }
        }
        public static void DrawLine(float X, float Y, Point point1, Point point2, float thick)
        {
            Point Vector = new Point(point1.X - point2.X, point1.Y - point2.Y, ConsoleColor.White);
            Point point3 = new Point((point1.X - point2.X) / 2 + point2.X, (point1.Y - point2.Y)/2+point2.Y,ConsoleColor.White);
            // The line is written as x = a*y + b and, below, as y = c*x + d; e.g. (0,0) to (4,2)
            // gives a=2, b=0, c=0.5, d=0.
            float a = Vector.X / Vector.Y;
            float b = point2.X - point2.Y * a;
            float c = Vector.Y / Vector.X;
            float d = point2.Y - point2.X * c;

            // Testing both forms keeps steep and shallow lines covered.
            if ((Y < X * c + d + thick && Y > X * c + d - thick) || (X < Y * a + b + thick && X > Y * a + b - thick))
            {
                float vectorLength = (float)Math.Sqrt(Math.Pow(point3.X - point2.X, 2) + Math.Pow(point3.Y - point2.Y, 2));
                float positionLength = (float)Math.Sqrt(Math.Pow(X - point3.X, 2) + Math.Pow(Y - point3.Y, 2));
                // Only cells within half the segment length plus thick of the midpoint pass, which
                // trims the unbounded band to the segment.
                if (positionLength < vectorLength+thick)
                    Console.BackgroundColor = ConsoleColor.White;
            }
            
        }
        
    }
}
