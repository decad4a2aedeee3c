/*
 * Same shape as Controll: a name and a Xorbytes string are set once in the constructor and read
 * back through getter-only properties, with no setters to change them later.
 */
using System.Runtime.CompilerServices;
namespace Eol.EvnoLin
{
    class ControllNEW
    {
        private string _name;

        private string _xorbytes;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControllNEW(string Name,string Xorbytes) 
        {
            _name = Name;
            _xorbytes = Xorbytes;
        } 
        public string Name         {         [MethodImpl(MethodImplOptions.NoInlining)] get         {            return _name;        }      }

        public string Xorbytes        {         [MethodImpl(MethodImplOptions.NoInlining)] get        { return _xorbytes; }            }

    }
}
