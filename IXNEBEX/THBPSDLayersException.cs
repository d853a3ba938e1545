/*
 * Exception type carrying only the caller-supplied message text.
 */
namespace IXNEBEX
{
using System;

public class THBPSDLayersException : Exception
{
  public THBPSDLayersException( string description )
    : base( description ) {}
}


}
