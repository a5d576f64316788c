/*
 * Runs a chase game in the Small Basic graphics window. The arrow keys set the turtle's heading,
 * while an endless loop moves the turtle 10 steps at a time. Reaching the red target makes it jump
 * to a new random spot, and reaching the black block shows a message and stops the loop.
 */
using System;
using Microsoft.SmallBasic.Library;

namespace turtle1
{
  class Program
  {
      static void Main(string[] args)
      {
          GraphicsWindow.KeyDown += GraphicsWindow_KeyDown;

          // With the pen up, the turtle moves without drawing a trail.
          Turtle.PenUp();
          GraphicsWindow.BackgroundColor = "Yellow";
          var rnd = new Random();

          GraphicsWindow.BrushColor = "Red";
          var target = Shapes.AddRectangle(10, 10);
          var tCol = 200;
          var tRow = 200;
          Shapes.Move(target, tCol, tRow);

          GraphicsWindow.BrushColor = "Black";
          var monster = Shapes.AddRectangle(20, 20);
          // Next(1, 400) gives 1 to 399, so the block's top-left corner lands at random within
          // that range.
          var mCol = rnd.Next(1, 400);
          var mRow = rnd.Next(1, 400);
          Shapes.Move(monster, mCol, mRow);

          while(true)
          {
              Turtle.Move(10);

              // The test is inclusive on both edges and checks only the turtle's position point;
              // with the target at (200,200), any position from 200 to 210 on both axes counts as
              // a hit.
              if(Turtle.X >= tCol && Turtle.X <= tCol + 10 && Turtle.Y >= tRow && Turtle.Y <= tRow + 10)
              {
                  tCol = rnd.Next(1, 400);
                  tRow = rnd.Next(1, 400);
                  Shapes.Move(target, tCol, tRow);
              }
              
              if(Turtle.X >= mCol && Turtle.X <= mCol + 20 && Turtle.Y >= mRow && Turtle.Y <= mRow + 20)
              {
                  Turtle.Speed = 0;
                  GraphicsWindow.BackgroundColor = "Blue";
                  GraphicsWindow.ShowMessage("Спасибо за игру", "Вы проиграли");
                  break;
              }
          }
      }

      /// <summary>
      /// Heading 0 is up and angles grow clockwise; any other key leaves the heading unchanged.
      /// </summary>
      static void GraphicsWindow_KeyDown()
      {
          if(GraphicsWindow.LastKey == "Up")
          {
              Turtle.Angle = 0;
          }
          else if(GraphicsWindow.LastKey == "Down")
          {
              Turtle.Angle = 180;
          }
          else if(GraphicsWindow.LastKey == "Right")
          {
              Turtle.Angle = 90;
          }
          else if(GraphicsWindow.LastKey == "Left")
          {
              Turtle.Angle = 270;
          }
      }
  }
}
