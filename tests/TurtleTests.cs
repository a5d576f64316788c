/*
 * Tests the program through the static Turtle and GraphicsWindow. The first test runs the
 * assembly's entry point on its own thread and feeds it arrow keys through GraphicsWindow.Key,
 * each key chosen by a breadth-first search from the turtle in 10-pixel steps. The second test
 * draws letters and checks where the turtle stops. Turtle state is static, so whatever one test
 * leaves carries into the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Xunit;

namespace turtle1.Tests
{
  public class TurtleTests
  {
      static void Press(Keys key) => GraphicsWindow.Key(null, new KeyEventArgs(key));

      // First arrow of the fewest steps into goal clear of avoid, or null.
      static Keys? Route(Rectangle goal, Rectangle avoid)
      {
          var seen = new HashSet<Point>();
          var paths = new List<(Point Point, Keys? First)> { (new Point((int)Turtle.X, (int)Turtle.Y), null) };
          // paths doubles as the queue, and n walks it in order, so the first goal hit lies on a
          // shortest route; the cap of 9999 ends the search when the goal is walled off.
          for(var n = 0; n < paths.Count && n < 9999; n++)
          {
              // C# remainder keeps the dividend's sign, so i from 0 to 3 gives (-10,0), (0,-10),
              // (10,0), (0,10), in the order of the consecutive Keys.Left to Keys.Down.
              for(var i = 0; i < 4; i++)
              {
                  // Left, Up, Right, Down.
                  var next = paths[n].Point + new Size((i - 1) % 2 * 10, (i - 2) % 2 * 10);
                  // Each path inherits the key of its first step, so the key returned is the one
                  // to press now.
                  var key = paths[n].First ?? Keys.Left + i;
                  // The goal is checked before avoid, so a goal inside avoid stays reachable.
                  if(goal.Contains(next))
                  {
                      return key;
                  }
                  if(!avoid.Contains(next) && seen.Add(next))
                  {
                      paths.Add((next, key));
                  }
              }
          }
          return null;
      }

      static void Steer(Rectangle goal, Func<bool> done, params Rectangle[] avoid)
      {
          Assert.True(SpinWait.SpinUntil(() =>
          {
              // The 15-pixel margin around the monster is dropped only when it leaves no route; if
              // no area gives one, Value throws and the test fails.
              Press(avoid.Select(a => Route(goal, a)).First(key => key != null).Value);
              Thread.Sleep(5);
              return done();
          }, 60000));
      }

      [Fact]
      public void ArrowsSteerOntoTheTargetThenTheMonster()
      {
          // The entry point gets one null argument for its single parameter.
          new Thread(() => typeof(Program).Assembly.EntryPoint.Invoke(null, new object[1])).Start();
          var shapes = GraphicsWindow.Window.Controls;
          SpinWait.SpinUntil(() => shapes["Rectangle2"]?.Left > 0, 20000);
          var target = shapes["Rectangle1"].Bounds;
          var monster = shapes["Rectangle2"].Bounds;
          Assert.Equal(new Rectangle(200, 200, 10, 10), target);
          Steer(target, () => shapes["Rectangle1"].Bounds != target, Rectangle.Inflate(monster, 15, 15), monster);
          Steer(monster, () => Application.OpenForms.Count > 1, Rectangle.Empty);
          Assert.Equal(Color.Blue, GraphicsWindow.Window.BackColor);
          Assert.Equal("Вы проиграли", Application.OpenForms[1].Text);
          foreach(var (key, angle) in new[] { (Keys.Up, 0), (Keys.Right, 90), (Keys.Down, 180), (Keys.Left, 270), (Keys.A, 270) })
          {
              Press(key);
              Assert.Equal(angle, Turtle.Angle);
          }
      }

      [Fact]
      public void EachLetterEndsWhereItsStrokesLead()
      {
          var letters = new turtleRun();
          var left = 0;
          foreach(var (draw, right, down) in new (Action<int, int>, double, double)[] { (letters.LetP, 50, 0), (letters.LetA, 121.5, 2.6), (letters.LetN, 50, 0), (letters.LetD, 10, -20) })
          {
              // x runs 120, 240, 360, 480; for example, LetA at 240 must end at (361.5, 302.6) to
              // one decimal.
              draw(left += 120, 300);
              Assert.Equal(left + right, Turtle.X, 1);
              Assert.Equal(300 + down, Turtle.Y, 1);
          }
      }
  }
}
