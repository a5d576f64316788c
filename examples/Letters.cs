/*
 * Calls turtleRun's letter methods from left to right, each at y 290.
 */
namespace turtle1
{
  class Letters
  {
      static void Main()
      {
          var letters = new turtleRun();
          letters.LetP(80, 290);
          letters.LetA(150, 290);
          letters.LetN(292, 290);
          letters.LetD(362, 290);
          letters.LetA(432, 290);
      }
  }
}
