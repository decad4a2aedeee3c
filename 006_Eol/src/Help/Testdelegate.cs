/*
 * Declares two delegate types that take one string, and a Windows Forms form that holds a private
 * handler field and a public event of the first type, plus nested helper classes. Constructing the
 * form only builds a component container and attaches an empty Load handler.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

/// <summary>
/// 委托
/// 匿名方法
/// Lambda表达式
/// 事件
/// </summary>
namespace Eol.Help
{
    public delegate void MessageHandler(string message);

    public delegate void GreetingDelegate(string name);

    public partial class Testdelegate : Form
    {
        /// <summary>
        /// Hides this handler field from the debugger's variable windows; it changes only how
        /// debugging shows it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MessageHandler dos;
        private System.ComponentModel.IContainer components = null;
        public event MessageHandler MessageReceived; 

        public Testdelegate()
        {
            InitializeComponent();
        }

        private void Testdelegate_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Testdelegate";
            this.Load += new System.EventHandler(this.Testdelegate_Load);
        }

        private class Vector
        {
        }

        private class Program
        {
            static void EnglishGreeting(string name)
            {
            }

            public static void ChineseGreeting(string name)
            {
            }

            /// <summary>
            /// Calls the given delegate at once with the name. A null delegate throws
            /// NullReferenceException, and a multicast delegate runs every attached method in
            /// order.
            /// </summary>
            static void GreetPeople(string name, GreetingDelegate MakeGreeting)
            {
                MakeGreeting(name);
            }

            static void tMain(string[] args)
            {
                // 实例化Vector对象的时候需要用类名
                Vector vectorObj = new Vector();
            }
        }
    }
}
