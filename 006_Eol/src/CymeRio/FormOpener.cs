/*
 * Declares a generic method for Form types that have a public parameterless constructor; its body
 * does nothing.
 */
using System.Windows.Forms;
using Ft_xx2_dll;
using Eol.Properties;
using Eol.Class;

namespace Eol.CymeRio
{
    public class FormOpener
    {
        public static void OpenForm<T>() where T : Form, new()
        {
        }
    }
}
