/*
 * Print accepts a string and does nothing with it.
 */
using MyDebug;

namespace MyDebug
{
    public class MyDebugUtl
    {
        public void Print(string s)
        {
        }
    }
}
