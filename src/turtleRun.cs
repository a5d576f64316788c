/*
 * Draws fixed line figures with the Small Basic turtle. Each method puts the turtle at the given
 * start point, faces it up, and then runs a set path of moves and turns. None of the methods sets
 * the pen, so whether lines appear depends on the pen state the caller left.
 */
using Microsoft.SmallBasic.Library;

namespace turtle1
{
  class turtleRun
  {

      public void LetP(int xStart, int yStart)
      {
          Turtle.X = xStart;
          Turtle.Y = yStart;
          Turtle.Angle = 0;
          // Traces three sides of a 50-wide, 100-tall box and leaves the bottom open.
          Turtle.Move(100);
          Turtle.Angle = 90;
          Turtle.Move(50);
          Turtle.Angle = 180;
          Turtle.Move(100);
      }

      public void LetA(int xStart, int yStart)
      {
          Turtle.X = xStart;
          Turtle.Y = yStart;
          Turtle.Angle = 0;
          // From heading 30, the path climbs 120 to the apex and comes back 60 to the right leg's
          // midpoint. It then runs 60 left as the crossbar, returns 60, and goes 63 further down
          // the right leg.
          Turtle.Turn(30);
          Turtle.Move(120);
          Turtle.Turn(120);
          Turtle.Move(60);
          Turtle.Turn(120);
          Turtle.Move(60);
          Turtle.Turn(180);
          Turtle.Move(60);
          Turtle.Turn(60);
          Turtle.Move(63);
          Turtle.Angle = 0;
      }

      public void LetN(int xStart, int yStart)
      {
         Turtle.X = xStart;
         Turtle.Y = yStart;
         Turtle.Angle = 0;
         Turtle.Move(100);
         // Backs down 50 to mid height so the 50-step horizontal joins the two uprights halfway.
         Turtle.Angle = 180;
         Turtle.Move(50);
         Turtle.Angle = 90;
         Turtle.Move(50);
         Turtle.Angle = 0;
         Turtle.Move(50);
         Turtle.Angle = 180;
         Turtle.Move(100);
      }

      public void LetD(int xStart, int yStart)
      {
         Turtle.X = xStart;
         Turtle.Y = yStart;
         Turtle.Angle = 0;
         Turtle.Move(20);
         Turtle.TurnRight();
         Turtle.Move(50);
         Turtle.TurnRight();
         Turtle.Move(20);
         // After the 50-by-20 base, climbs back 20 and steps in 10 so the 30-wide, 80-tall upper
         // box sits centred on the base.
         Turtle.Angle = 0;
         Turtle.Move(20);
         Turtle.Angle = 270;
         Turtle.Move(10);
         Turtle.TurnRight();
         Turtle.Move(80);
         Turtle.TurnLeft();
         Turtle.Move(30);
         Turtle.TurnLeft();
         Turtle.Move(80);
      }
  }
}
