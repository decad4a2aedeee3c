using System.Windows.Forms;
using Config;
using Ft_xx2_dll;
using Eol.Properties;
using Eol.Screen;
using Eol.Class;
using Eol.EOL;

namespace Eol.CymeRio
{
    public class FormOpener
    {
        /// <summary>
        /// The new() constraint lets a form type be created without arguments.
        /// </summary>
        public static void OpenForm<T>() where T : Form, new()
        {
        }
    }
}
