/*
 * Declares an internal class with no fields and an empty constructor.
 */
#region Using directives


#endregion

namespace ShellMenuDemo
{
  internal class CommonOperations
  {
    public CommonOperations()
    {
    }
  }
}
