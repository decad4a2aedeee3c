/*
 * Holds a name and a Xorbytes string, both fixed by the constructor and exposed only through
 * read-only properties, so an instance never changes after it is created.
 */
using System.Runtime.CompilerServices;
namespace Eol.EvnoLin
{
    class Controll
    {
        private string _name;

        private string _xorbytes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Controll(string Name, string Xorbytes)
        { 
            _name = Name;
            _xorbytes = Xorbytes;
        }


        public string Name{ [MethodImpl(MethodImplOptions.NoInlining)] get	{ return _name; }}

        public string Xorbytes{ [MethodImpl(MethodImplOptions.NoInlining)] get	{ return _xorbytes; }}

    }
}
