/*
 * Declares the public EndType_ enum and two internal left/right enums, EdgeSide and Direction.
 */
namespace ClipperLib
{
  using System.Xml.Serialization;
  using System.Windows;
  using WorkWithXRIO;


  public enum EndType_ { etClosed, etButt, etSquare, etRound }
  internal enum EdgeSide { esLeft, esRight };
  internal enum Direction { dRightToLeft, dLeftToRight };

}
