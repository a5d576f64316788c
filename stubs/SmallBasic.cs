// Stand-in for Microsoft's Small Basic library (not served, and WPF): what src/ calls, on Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using static Microsoft.SmallBasic.Library.GraphicsWindow;

namespace Microsoft.SmallBasic.Library
{
  public static class GraphicsWindow
  {
      internal static List<PointF[]> Lines = new List<PointF[]>();
      internal static Form Window = Open();
      public static event Action KeyDown;
      public static string LastKey { get; set; }
      public static string BrushColor { get; set; }
      /// <summary>
      /// In this stub the colour goes only through Color.FromName, so only colour names work; Small
      /// Basic also accepts hex strings such as #FF0000.
      /// </summary>
      public static string BackgroundColor { set => Do(() => Window.BackColor = Color.FromName(value)); }

      public static void ShowMessage(string text, string title) => Do(() => MessageBox.Show(Window, text, title));

      internal static void Do(Action action) => Window.Invoke(action);

      internal static void Key(object sender, KeyEventArgs e)
      {
          LastKey = e.KeyCode.ToString();
          KeyDown?.Invoke();
      }

      static Form Open()
      {
          Form form = null;
          new Thread(() =>
          {
              form = new Form { ClientSize = new Size(640, 480) };
              form.KeyDown += Key;
              form.Paint += (sender, e) =>
              {
                  Lines.ForEach(line => e.Graphics.DrawLine(Pens.Black, line[0], line[1]));
                  e.Graphics.FillEllipse(Brushes.Green, Turtle.X - 4, Turtle.Y - 4, 8, 8);
              };
              Application.Run(form);
              Environment.Exit(0);
          }).Start();
          SpinWait.SpinUntil(() => form?.IsHandleCreated == true);
          return form;
      }
  }

  public static class Shapes
  {
      public static string AddRectangle(double width, double height)
      {
          var box = new Label { Size = new Size((int)width, (int)height), BackColor = Color.FromName(BrushColor) };
          Do(() => Window.Controls.Add(box));
          return box.Name = "Rectangle" + Window.Controls.Count;
      }

      public static void Move(string name, double x, double y) => Do(() => Window.Controls[name].Location = new Point((int)x, (int)y));
  }

  public static class Turtle
  {
      static bool penDown = true;
      public static float X { get; set; } = 320;
      public static float Y { get; set; } = 240;
      public static double Angle { get; set; }
      public static int Speed { get; set; } = 5;
      public static void PenUp() => penDown = false;
      public static void Turn(double degrees) => Angle += degrees;
      public static void TurnRight() => Turn(90);
      public static void TurnLeft() => Turn(-90);

      public static void Move(double distance)
      {
          var from = new PointF(X, Y);
          X += (float)(distance * Math.Sin(Angle * Math.PI / 180));
          Y -= (float)(distance * Math.Cos(Angle * Math.PI / 180));
          Do(() =>
          {
              if(penDown)
              {
                  Lines.Add(new[] { from, new PointF(X, Y) });
              }
              Window.Invalidate();
          });
          // Unlike Small Basic's animated walk, the turtle jumps at once and the caller then
          // sleeps distance × (10 − Speed) ms, so 100 at speed 5 waits 500 ms.
          Thread.Sleep((int)(distance * (10 - Speed)));
      }
  }
}
